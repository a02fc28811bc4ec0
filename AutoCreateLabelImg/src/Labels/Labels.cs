/*
 * The root object of the Labels > Board > Panel XML shape, with the batch-level counts and code as
 * attributes and the boards as repeated Board child elements.
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace AutoCreateLabelImg.Labels
{
    public class Labels
    {
        /// <summary>
        /// Both counts are plain strings set by whoever fills the object; nothing here keeps them
        /// in step with the number of entries in the Board list.
        /// </summary>
        private string _boardCount;
        private string _panelCount;
        private string _piciCode;
        private List<Board> _board;

        /// <summary>
        /// 属性--块数--_boardCount
        /// </summary>
        [XmlAttribute]
        public string BoardCount
        {
            get { return this._boardCount; }
            set { this._boardCount = value; }
        }
        /// <summary>
        /// 属性--板数--_panelCount
        /// </summary>
        [XmlAttribute]
        public string PanelCount
        {
            get { return this._panelCount; }
            set { this._panelCount = value; }
        }
        /// <summary>
        /// 属性--批次编码--_piciCode
        /// </summary>
        [XmlAttribute]
        public string PiciCode
        {
            get { return this._piciCode; }
            set { this._piciCode = value; }
        }
        /// <summary>
        /// 属性--板料--_board
        /// </summary>
        [XmlElement]
        public List<Board> Board
        {
            get { return this._board; }
            set { this._board = value; }
        }
    }
}
