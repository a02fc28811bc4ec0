/*
 * Smallest-cuttable-panel node read and written by XmlSerializer. Name, Spac and Checked are
 * attributes copied as raw text, with no number or boolean parsing here. CutDepth is a nested
 * child element that stays null when it is absent.
 */
using System.Xml.Serialization;

namespace tordatra.DataModel.NCSetting
{
   public class MinPanel
    {
        private string name;
        
        private string spac;
        
        /// <summary>
        /// Named with an underscore because checked is a C# keyword.
        /// </summary>
        private string _checked;

        private CutDepth cutDepth;


        [XmlAttribute] 
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        
        }

        [XmlAttribute] 
        public string Spac
        {
            get { return this.spac; }
            set { this.spac = value; }
        }

        [XmlAttribute] 
        public string Checked
        {
            get { return this._checked; }
            set { this._checked = value; }
        }

        [XmlElement]
        public CutDepth CutDepth
        {
            get { return this.cutDepth; }
            set { this.cutDepth = value; }
        }
    }
}
