/*
 * Defines the SOAP data types, the message wrappers and a WCF client for an upload service.
 * UnitModel and FileUpLoads are XML-serialized data classes: each setter stores its value and then
 * raises PropertyChanged, and FileUpLoads carries arrays of UnitModel and ModelHouse. Each request
 * and response class wraps one operation's parameters or result in a wrapped message contract, and
 * the Order values fix the element sequence on the wire. UploadFileSoapClient's flattened methods
 * copy their arguments into a request object, call the explicit interface member, which forwards
 * to base.Channel, and return the single result field. FileUpLoads and Update skip the wrapping
 * and pass their argument straight to the channel.
 */
namespace VelsaLix.UpLoadFileZenroroDP {
    /// <summary>
    /// Data record sent to the service. XmlElement Order numbers 0 through 34 fix the element
    /// sequence, and byte arrays travel as base64 text. Properties marked IsNullable=true are
    /// written as nil elements when null instead of being left out. Non-nullable ints are always
    /// written, so a property never set goes out as 0. Every setter raises PropertyChanged, even
    /// when the new value equals the old one.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class UnitModel : object, global::System.ComponentModel.INotifyPropertyChanged {
        /// <summary>
        /// Raw design-file bytes. Base64 encoding makes the message text about 4/3 the array size,
        /// so 3,000 bytes become 4,000 characters.
        /// </summary>
        private byte[] designFileField;
        
        /// <summary>
        /// Raw image bytes, encoded as base64 in the same way as designFileField.
        /// </summary>
        private byte[] imageFileField;
        
        /// <summary>
        /// Plain int, so an instance that never had ID set serializes 0 rather than omitting the
        /// element.
        /// </summary>
        private int idField;
        
        private int modelIdField;
        
        private int pRoomIdField;
        
        private int pTypeIdField;
        
        private int styleIdField;
        
        private string nameField;
        
        private string numberField;
        
        private int statusField;
        
        /// <summary>
        /// Nullable so that "no value" can be told apart from 0; null is sent as a nil element
        /// because of IsNullable=true on MinWidth.
        /// </summary>
        private global::System.Nullable<int> minWidthField;
        
        private global::System.Nullable<int> maxWidthField;
        
        /// <summary>
        /// Nullable double; null goes out as a nil element, and any other value is written in XML
        /// double format.
        /// </summary>
        private global::System.Nullable<double> priceField;
        
        private string designerField;
        
        private string agencyField;
        
        /// <summary>
        /// Nullable timestamp, serialized by XmlSerializer as an xs:dateTime element when it has a
        /// value.
        /// </summary>
        private global::System.Nullable<System.DateTime> upTimeField;
        
        private global::System.Nullable<int> volumeField;
        
        private string imageMaxPathField;
        
        private string imageMinPathField;
        
        private string designPathField;
        
        /// <summary>
        /// Free-form string; nothing in this class checks its length or format before sending.
        /// </summary>
        private string md5CodeField;
        
        private global::System.Nullable<int> searchCountField;
        
        private global::System.Nullable<int> clickCountField;
        
        private global::System.Nullable<int> downLoadCountField;
        
        private string memoField;
        
        private global::System.Nullable<System.DateTime> updateTimeField;
        
        private global::System.Nullable<int> cWidthField;
        
        private global::System.Nullable<int> cHeightField;
        
        private global::System.Nullable<int> cDepthField;
        
        private global::System.Nullable<int> userIdField;
        
        private global::System.Nullable<int> companyIdField;
        
        private global::System.Nullable<int> tuobiField;
        
        private string fileNameField;
        
        /// <summary>
        /// Non-nullable, so 0 is sent whenever the caller leaves it unset.
        /// </summary>
        private int faceSignField;
        
        private string companyField;
        
        /// <summary>
        /// Order=0 puts this element first inside UnitModel's sequence. The setter keeps the
        /// caller's array reference, so later changes to that array show up when the message is
        /// serialized.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Order=0)]
        public byte[] DesignFile {
            get {
                return this.designFileField;
            }
            set {
                this.designFileField = value;
                // Raised after the field is assigned, so a handler that reads DesignFile sees the
                // new bytes.
                this.RaisePropertyChanged("DesignFile");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary", Order=1)]
        public byte[] ImageFile {
            get {
                return this.imageFileField;
            }
            set {
                this.imageFileField = value;
                this.RaisePropertyChanged("ImageFile");
            }
        }
        
        /// <summary>
        /// Order=2 follows the two byte-array elements. Because the type is a plain int, a value of
        /// 0 cannot be told apart from "not set".
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public int ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("ID");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int ModelId {
            get {
                return this.modelIdField;
            }
            set {
                this.modelIdField = value;
                this.RaisePropertyChanged("ModelId");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public int PRoomId {
            get {
                return this.pRoomIdField;
            }
            set {
                this.pRoomIdField = value;
                this.RaisePropertyChanged("PRoomId");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int PTypeId {
            get {
                return this.pTypeIdField;
            }
            set {
                this.pTypeIdField = value;
                this.RaisePropertyChanged("PTypeId");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=6)]
        public int StyleId {
            get {
                return this.styleIdField;
            }
            set {
                this.styleIdField = value;
                this.RaisePropertyChanged("StyleId");
            }
        }
        
        /// <summary>
        /// Strings carry no IsNullable flag, so XmlSerializer leaves the element out when the value
        /// is null instead of writing a nil element.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=7)]
        public string Name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
                this.RaisePropertyChanged("Name");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=8)]
        public string Number {
            get {
                return this.numberField;
            }
            set {
                this.numberField = value;
                this.RaisePropertyChanged("Number");
            }
        }
        
        /// <summary>
        /// Plain int, so Status is always present in the XML; an unset instance sends 0.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=9)]
        public int Status {
            get {
                return this.statusField;
            }
            set {
                this.statusField = value;
                this.RaisePropertyChanged("Status");
            }
        }
        
        /// <summary>
        /// IsNullable=true makes a null MinWidth appear as an empty element marked nil, which keeps
        /// the element present in the sequence.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=10)]
        public global::System.Nullable<int> MinWidth {
            get {
                return this.minWidthField;
            }
            set {
                this.minWidthField = value;
                this.RaisePropertyChanged("MinWidth");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=11)]
        public global::System.Nullable<int> MaxWidth {
            get {
                return this.maxWidthField;
            }
            set {
                this.maxWidthField = value;
                this.RaisePropertyChanged("MaxWidth");
            }
        }
        
        /// <summary>
        /// Nullable double with IsNullable=true: null is sent as nil, and 0.0 is sent as a real
        /// zero.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=12)]
        public global::System.Nullable<double> Price {
            get {
                return this.priceField;
            }
            set {
                this.priceField = value;
                this.RaisePropertyChanged("Price");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=13)]
        public string Designer {
            get {
                return this.designerField;
            }
            set {
                this.designerField = value;
                this.RaisePropertyChanged("Designer");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=14)]
        public string Agency {
            get {
                return this.agencyField;
            }
            set {
                this.agencyField = value;
                this.RaisePropertyChanged("Agency");
            }
        }
        
        /// <summary>
        /// Nullable DateTime; null is sent as nil rather than as DateTime's default value.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=15)]
        public global::System.Nullable<System.DateTime> UpTime {
            get {
                return this.upTimeField;
            }
            set {
                this.upTimeField = value;
                this.RaisePropertyChanged("UpTime");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=16)]
        public global::System.Nullable<int> Volume {
            get {
                return this.volumeField;
            }
            set {
                this.volumeField = value;
                this.RaisePropertyChanged("Volume");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=17)]
        public string ImageMaxPath {
            get {
                return this.imageMaxPathField;
            }
            set {
                this.imageMaxPathField = value;
                this.RaisePropertyChanged("ImageMaxPath");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=18)]
        public string ImageMinPath {
            get {
                return this.imageMinPathField;
            }
            set {
                this.imageMinPathField = value;
                this.RaisePropertyChanged("ImageMinPath");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=19)]
        public string DesignPath {
            get {
                return this.designPathField;
            }
            set {
                this.designPathField = value;
                this.RaisePropertyChanged("DesignPath");
            }
        }
        
        /// <summary>
        /// Value is passed through exactly as given, with no hashing or checking done here.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=20)]
        public string Md5Code {
            get {
                return this.md5CodeField;
            }
            set {
                this.md5CodeField = value;
                this.RaisePropertyChanged("Md5Code");
            }
        }
        
        /// <summary>
        /// SearchCount, ClickCount and DownLoadCount are nullable counters sent as nil when null;
        /// nothing here increments them.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=21)]
        public global::System.Nullable<int> SearchCount {
            get {
                return this.searchCountField;
            }
            set {
                this.searchCountField = value;
                this.RaisePropertyChanged("SearchCount");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=22)]
        public global::System.Nullable<int> ClickCount {
            get {
                return this.clickCountField;
            }
            set {
                this.clickCountField = value;
                this.RaisePropertyChanged("ClickCount");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=23)]
        public global::System.Nullable<int> DownLoadCount {
            get {
                return this.downLoadCountField;
            }
            set {
                this.downLoadCountField = value;
                this.RaisePropertyChanged("DownLoadCount");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=24)]
        public string Memo {
            get {
                return this.memoField;
            }
            set {
                this.memoField = value;
                this.RaisePropertyChanged("Memo");
            }
        }
        
        /// <summary>
        /// Second nullable timestamp, independent of UpTime; neither setter updates the other.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=25)]
        public global::System.Nullable<System.DateTime> UpdateTime {
            get {
                return this.updateTimeField;
            }
            set {
                this.updateTimeField = value;
                this.RaisePropertyChanged("UpdateTime");
            }
        }
        
        /// <summary>
        /// CWidth, CHeight and CDepth are nullable ints with consecutive Orders 26 to 28; each is
        /// null-able on its own.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=26)]
        public global::System.Nullable<int> CWidth {
            get {
                return this.cWidthField;
            }
            set {
                this.cWidthField = value;
                this.RaisePropertyChanged("CWidth");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=27)]
        public global::System.Nullable<int> CHeight {
            get {
                return this.cHeightField;
            }
            set {
                this.cHeightField = value;
                this.RaisePropertyChanged("CHeight");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=28)]
        public global::System.Nullable<int> CDepth {
            get {
                return this.cDepthField;
            }
            set {
                this.cDepthField = value;
                this.RaisePropertyChanged("CDepth");
            }
        }
        
        /// <summary>
        /// Nullable here, while FileUpLoads.CompanyId is a plain int, so the same id can be nil in
        /// one type and only 0 in the other.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=29)]
        public global::System.Nullable<int> UserId {
            get {
                return this.userIdField;
            }
            set {
                this.userIdField = value;
                this.RaisePropertyChanged("UserId");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=30)]
        public global::System.Nullable<int> CompanyId {
            get {
                return this.companyIdField;
            }
            set {
                this.companyIdField = value;
                this.RaisePropertyChanged("CompanyId");
            }
        }
        
        /// <summary>
        /// Nullable int at Order 31, sent as nil when null.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=31)]
        public global::System.Nullable<int> Tuobi {
            get {
                return this.tuobiField;
            }
            set {
                this.tuobiField = value;
                this.RaisePropertyChanged("Tuobi");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=32)]
        public string FileName {
            get {
                return this.fileNameField;
            }
            set {
                this.fileNameField = value;
                this.RaisePropertyChanged("FileName");
            }
        }
        
        /// <summary>
        /// Non-nullable int at Order 33, so unset means 0 on the wire.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=33)]
        public int FaceSign {
            get {
                return this.faceSignField;
            }
            set {
                this.faceSignField = value;
                this.RaisePropertyChanged("FaceSign");
            }
        }
        
        /// <summary>
        /// Last element, at Order 34. A new property needs the next Order number, and the receiving
        /// side has to expect it, or the sequence will no longer match.
        /// </summary>
        [global::System.Xml.Serialization.XmlElementAttribute(Order=34)]
        public string Company {
            get {
                return this.companyField;
            }
            set {
                this.companyField = value;
                this.RaisePropertyChanged("Company");
            }
        }
        
        /// <summary>
        /// Raised by every setter through RaisePropertyChanged, with the property name as the event
        /// argument.
        /// </summary>
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Shared by all setters. With no subscribers it does nothing, and otherwise it calls every
        /// handler synchronously on the setter's thread.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            // Copying the delegate to a local before the null test means a handler removed on
            // another thread between the test and the call cannot cause a NullReferenceException.
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }
    
    /// <summary>
    /// Batch payload for the FileUpLoads operation. It holds nullable ID, ModelId and CreateBy,
    /// plain Count and CompanyId, and two arrays. Count is a separate field and is never computed
    /// from the array lengths, so the caller must keep it consistent. Setters raise PropertyChanged
    /// just as UnitModel's do.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [global::System.SerializableAttribute()]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.DesignerCategoryAttribute("code")]
    [global::System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class FileUpLoads : object, global::System.ComponentModel.INotifyPropertyChanged {
        /// <summary>
        /// Nullable here, while UnitModel.ID is a plain int, so this ID can be sent as nil.
        /// </summary>
        private global::System.Nullable<int> idField;
        
        private global::System.Nullable<int> modelIdField;
        
        private global::System.Nullable<int> createByField;
        
        /// <summary>
        /// Not derived from HouseList or UnitList; setting the arrays leaves it unchanged.
        /// </summary>
        private int countField;
        
        private string companyField;
        
        /// <summary>
        /// Plain int, so 0 is sent when unset, unlike the nullable UnitModel.CompanyId.
        /// </summary>
        private int companyIdField;
        
        /// <summary>
        /// Array of ModelHouse items, serialized as a wrapper element with one child element per
        /// item.
        /// </summary>
        private ModelHouse[] houseListField;
        
        /// <summary>
        /// Array of UnitModel items, each written with UnitModel's ordered elements and base64 file
        /// bytes, so a large list can make a large message.
        /// </summary>
        private UnitModel[] unitListField;
        
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public global::System.Nullable<int> ID {
            get {
                return this.idField;
            }
            set {
                this.idField = value;
                this.RaisePropertyChanged("ID");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public global::System.Nullable<int> ModelId {
            get {
                return this.modelIdField;
            }
            set {
                this.modelIdField = value;
                this.RaisePropertyChanged("ModelId");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=2)]
        public global::System.Nullable<int> CreateBy {
            get {
                return this.createByField;
            }
            set {
                this.createByField = value;
                this.RaisePropertyChanged("CreateBy");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public int Count {
            get {
                return this.countField;
            }
            set {
                this.countField = value;
                this.RaisePropertyChanged("Count");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=4)]
        public string Company {
            get {
                return this.companyField;
            }
            set {
                this.companyField = value;
                this.RaisePropertyChanged("Company");
            }
        }
        
        [global::System.Xml.Serialization.XmlElementAttribute(Order=5)]
        public int CompanyId {
            get {
                return this.companyIdField;
            }
            set {
                this.companyIdField = value;
                this.RaisePropertyChanged("CompanyId");
            }
        }
        
        /// <summary>
        /// XmlArray writes a HouseList wrapper element around the items. With IsNullable at its
        /// default of false, a null array is left out and an empty array gives an empty wrapper.
        /// </summary>
        [global::System.Xml.Serialization.XmlArrayAttribute(Order=6)]
        public ModelHouse[] HouseList {
            get {
                return this.houseListField;
            }
            set {
                this.houseListField = value;
                this.RaisePropertyChanged("HouseList");
            }
        }
        
        /// <summary>
        /// Same array handling as HouseList; each item's byte arrays are base64-encoded inside the
        /// message.
        /// </summary>
        [global::System.Xml.Serialization.XmlArrayAttribute(Order=7)]
        public UnitModel[] UnitList {
            get {
                return this.unitListField;
            }
            set {
                this.unitListField = value;
                this.RaisePropertyChanged("UnitList");
            }
        }
        
        public event global::System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Same pattern as UnitModel.RaisePropertyChanged: the handler is copied to a local, tested
        /// for null, then invoked.
        /// </summary>
        protected void RaisePropertyChanged(string propertyName) {
            global::System.ComponentModel.PropertyChangedEventHandler propertyChanged = this.PropertyChanged;
            if ((propertyChanged != null)) {
                propertyChanged(this, new global::System.ComponentModel.PropertyChangedEventArgs(propertyName));
            }
        }
    }

    /// <summary>
    /// Wrapped request for the UploadHouse operation. The body is one wrapper element named
    /// UploadHouse that holds zipfiles, imageFile and model in Order 0 to 2.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="UploadHouse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class UploadHouseRequest {
        
        /// <summary>
        /// Base64-encoded archive bytes and the first body member.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] zipfiles;
        
        /// <summary>
        /// Image bytes, sent base64-encoded as the second body member.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] imageFile;
        
        /// <summary>
        /// Third body member; serialized with ModelHouse's own XML mapping.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public ModelHouse model;
        
        /// <summary>
        /// Parameterless constructor used by the serializer and by UploadFileSoapClient, which then
        /// sets the fields one by one.
        /// </summary>
        public UploadHouseRequest() {
        }
        
        /// <summary>
        /// Fills all three body members at once; null arguments are stored as given.
        /// </summary>
        public UploadHouseRequest(byte[] zipfiles, byte[] imageFile, ModelHouse model) {
            this.zipfiles = zipfiles;
            this.imageFile = imageFile;
            this.model = model;
        }
    }

    /// <summary>
    /// Wrapped response whose single body member carries the operation's string result.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="UploadHouseResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class UploadHouseResponse {
        
        /// <summary>
        /// Read by UploadFileSoapClient.UploadHouse and returned to the caller unchanged.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string UploadHouseResult;
        
        public UploadHouseResponse() {
        }
        
        public UploadHouseResponse(string UploadHouseResult) {
            this.UploadHouseResult = UploadHouseResult;
        }
    }

    /// <summary>
    /// Same as UploadHouseRequest, with ext as a fourth body member at Order 3; the wrapper element
    /// is named UploadHouse2.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="UploadHouse2", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class UploadHouse2Request {
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] zipfiles;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] imageFile;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public ModelHouse model;
        
        /// <summary>
        /// Plain string after model; sent as is, with no check on its format.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string ext;
        
        public UploadHouse2Request() {
        }
        
        public UploadHouse2Request(byte[] zipfiles, byte[] imageFile, ModelHouse model, string ext) {
            this.zipfiles = zipfiles;
            this.imageFile = imageFile;
            this.model = model;
            this.ext = ext;
        }
    }

    /// <summary>
    /// Response wrapper for UploadHouse2, with one string member.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="UploadHouse2Response", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class UploadHouse2Response {
        
        /// <summary>
        /// Unwrapped and returned by UploadFileSoapClient.UploadHouse2.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string UploadHouse2Result;
        
        public UploadHouse2Response() {
        }
        
        public UploadHouse2Response(string UploadHouse2Result) {
            this.UploadHouse2Result = UploadHouse2Result;
        }
    }

    /// <summary>
    /// Wrapped request for the Upload operation. It holds one byte array plus identifying strings
    /// and three numbers, index, count and length, in Order 0 to 8. Nothing in this class relates
    /// index, count or length to files.Length; whatever the caller supplies is sent.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="Upload", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class UploadRequest {
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string md5;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string fname;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string company;
        
        /// <summary>
        /// Base64-encoded payload bytes at Order 3, between the identifying strings and the numeric
        /// fields.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        [global::System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] files;
        
        /// <summary>
        /// index and count are plain ints and are always sent; this class does not check that index
        /// is less than count.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public int index;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public int count;
        
        /// <summary>
        /// A long, so values above int.MaxValue (2,147,483,647) fit, unlike index and count.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public long length;
        
        /// <summary>
        /// type and ext are free-form strings passed through as given.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public string type;
        
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=8)]
        public string ext;
        
        /// <summary>
        /// Used by the serializer and by the client's flattened Upload methods.
        /// </summary>
        public UploadRequest() {
        }
        
        /// <summary>
        /// Assigns all nine body members in parameter order, with no validation.
        /// </summary>
        public UploadRequest(string md5, string fname, string company, byte[] files, int index, int count, long length, string type, string ext) {
            this.md5 = md5;
            this.fname = fname;
            this.company = company;
            this.files = files;
            this.index = index;
            this.count = count;
            this.length = length;
            this.type = type;
            this.ext = ext;
        }
    }

    /// <summary>
    /// Response wrapper for Upload. Unlike the other responses it carries an UploadReturnModel
    /// instead of a string.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
    [global::System.ServiceModel.MessageContractAttribute(WrapperName="UploadResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class UploadResponse {
        
        /// <summary>
        /// Returned by UploadFileSoapClient.Upload; UploadAsync leaves it inside the
        /// UploadResponse.
        /// </summary>
        [global::System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public UploadReturnModel UploadResult;
        
        public UploadResponse() {
        }
        
        public UploadResponse(UploadReturnModel UploadResult) {
            this.UploadResult = UploadResult;
        }
    }

    /// <summary>
    /// WCF client built on ClientBase&lt;UploadFileSoap&gt;. ClientBase creates the channel that
    /// base.Channel returns, and the instance needs closing, or aborting after a fault, to release
    /// it.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThroughAttribute()]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class UploadFileSoapClient : global::System.ServiceModel.ClientBase<UploadFileSoap>, UploadFileSoap {
        
        /// <summary>
        /// Takes the endpoint from application configuration; ClientBase throws if the
        /// configuration does not have exactly one endpoint for this contract.
        /// </summary>
        public UploadFileSoapClient() {
        }
        
        /// <summary>
        /// Picks a named endpoint element from configuration.
        /// </summary>
        public UploadFileSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        /// <summary>
        /// Uses the named endpoint's configuration but replaces its address with remoteAddress.
        /// </summary>
        public UploadFileSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Same as the string overload, but takes an EndpointAddress object for the address.
        /// </summary>
        public UploadFileSoapClient(string endpointConfigurationName, global::System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        /// <summary>
        /// Builds the client from code alone, with no configuration file lookup.
        /// </summary>
        public UploadFileSoapClient(global::System.ServiceModel.Channels.Binding binding, global::System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        /// <summary>
        /// Explicit interface member that forwards the wrapped request to the channel.
        /// EditorBrowsable Advanced keeps it out of normal IntelliSense.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadHouseResponse UploadFileSoap.UploadHouse(UploadHouseRequest request) {
            return base.Channel.UploadHouse(request);
        }
        
        /// <summary>
        /// Flattened form: packs the three arguments into an UploadHouseRequest, makes a
        /// synchronous call, and returns only UploadHouseResult. Service faults come back as
        /// exceptions from the channel call.
        /// </summary>
        public string UploadHouse(byte[] zipfiles, byte[] imageFile, ModelHouse model) {
            UploadHouseRequest inValue = new UploadHouseRequest();
            inValue.zipfiles = zipfiles;
            inValue.imageFile = imageFile;
            inValue.model = model;
            // The cast is needed to reach the explicit interface member; without it, the name
            // resolves only to this three-argument public overload.
            UploadHouseResponse retVal = ((UploadFileSoap)(this)).UploadHouse(inValue);
            return retVal.UploadHouseResult;
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<UploadHouseResponse> UploadFileSoap.UploadHouseAsync(UploadHouseRequest request) {
            return base.Channel.UploadHouseAsync(request);
        }
        
        /// <summary>
        /// Unlike the synchronous form, the returned Task yields the whole UploadHouseResponse, so
        /// the caller reads UploadHouseResult.
        /// </summary>
        public global::System.Threading.Tasks.Task<UploadHouseResponse> UploadHouseAsync(byte[] zipfiles, byte[] imageFile, ModelHouse model) {
            UploadHouseRequest inValue = new UploadHouseRequest();
            inValue.zipfiles = zipfiles;
            inValue.imageFile = imageFile;
            inValue.model = model;
            return ((UploadFileSoap)(this)).UploadHouseAsync(inValue);
        }
        
        /// <summary>
        /// Explicit member that forwards UploadHouse2 requests to the channel.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadHouse2Response UploadFileSoap.UploadHouse2(UploadHouse2Request request) {
            return base.Channel.UploadHouse2(request);
        }
        
        /// <summary>
        /// Same flow as UploadHouse, with ext copied into the fourth body member before the call.
        /// </summary>
        public string UploadHouse2(byte[] zipfiles, byte[] imageFile, ModelHouse model, string ext) {
            UploadHouse2Request inValue = new UploadHouse2Request();
            inValue.zipfiles = zipfiles;
            inValue.imageFile = imageFile;
            inValue.model = model;
            inValue.ext = ext;
            UploadHouse2Response retVal = ((UploadFileSoap)(this)).UploadHouse2(inValue);
            return retVal.UploadHouse2Result;
        }
        
        /// <summary>
        /// Async explicit member that forwards to the channel's UploadHouse2Async.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<UploadHouse2Response> UploadFileSoap.UploadHouse2Async(UploadHouse2Request request) {
            return base.Channel.UploadHouse2Async(request);
        }
        
        /// <summary>
        /// Returns a Task of the full UploadHouse2Response and does not unwrap the result string.
        /// </summary>
        public global::System.Threading.Tasks.Task<UploadHouse2Response> UploadHouse2Async(byte[] zipfiles, byte[] imageFile, ModelHouse model, string ext) {
            UploadHouse2Request inValue = new UploadHouse2Request();
            inValue.zipfiles = zipfiles;
            inValue.imageFile = imageFile;
            inValue.model = model;
            inValue.ext = ext;
            return ((UploadFileSoap)(this)).UploadHouse2Async(inValue);
        }
        
        /// <summary>
        /// Bare operation with no request wrapper: the FileUpLoads object goes straight to the
        /// channel, and the string result comes back directly. The method shares its name with the
        /// FileUpLoads type.
        /// </summary>
        public string FileUpLoads(FileUpLoads model) {
            return base.Channel.FileUpLoads(model);
        }
        
        /// <summary>
        /// Async form of FileUpLoads; its Task yields the string itself, since there is no wrapper
        /// to unwrap.
        /// </summary>
        public global::System.Threading.Tasks.Task<string> FileUpLoadsAsync(FileUpLoads model) {
            return base.Channel.FileUpLoadsAsync(model);
        }
        
        /// <summary>
        /// Sends a ModelHouse directly and returns the service's string result.
        /// </summary>
        public string Update(ModelHouse model) {
            return base.Channel.Update(model);
        }
        
        /// <summary>
        /// Async form of Update; its Task yields the result string.
        /// </summary>
        public global::System.Threading.Tasks.Task<string> UpdateAsync(ModelHouse model) {
            return base.Channel.UpdateAsync(model);
        }
        
        /// <summary>
        /// Explicit member that forwards the wrapped Upload request to the channel.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        UploadResponse UploadFileSoap.Upload(UploadRequest request) {
            return base.Channel.Upload(request);
        }
        
        /// <summary>
        /// Copies all nine arguments into an UploadRequest, calls the service synchronously, and
        /// returns UploadResult. For example, Upload(m, f, c, bytes, 0, 3, 1000, t, e) sends index
        /// 0, count 3 and length 1000 exactly as given.
        /// </summary>
        public UploadReturnModel Upload(string md5, string fname, string company, byte[] files, int index, int count, long length, string type, string ext) {
            UploadRequest inValue = new UploadRequest();
            inValue.md5 = md5;
            inValue.fname = fname;
            inValue.company = company;
            inValue.files = files;
            inValue.index = index;
            inValue.count = count;
            inValue.length = length;
            inValue.type = type;
            inValue.ext = ext;
            UploadResponse retVal = ((UploadFileSoap)(this)).Upload(inValue);
            return retVal.UploadResult;
        }
        
        /// <summary>
        /// Async explicit member for Upload, returning the channel's Task unchanged.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        global::System.Threading.Tasks.Task<UploadResponse> UploadFileSoap.UploadAsync(UploadRequest request) {
            return base.Channel.UploadAsync(request);
        }
        
        /// <summary>
        /// Same packing as Upload, but the returned Task yields the UploadResponse, and the caller
        /// reads UploadResult from it.
        /// </summary>
        public global::System.Threading.Tasks.Task<UploadResponse> UploadAsync(string md5, string fname, string company, byte[] files, int index, int count, long length, string type, string ext) {
            UploadRequest inValue = new UploadRequest();
            inValue.md5 = md5;
            inValue.fname = fname;
            inValue.company = company;
            inValue.files = files;
            inValue.index = index;
            inValue.count = count;
            inValue.length = length;
            inValue.type = type;
            inValue.ext = ext;
            return ((UploadFileSoap)(this)).UploadAsync(inValue);
        }
    }
}
