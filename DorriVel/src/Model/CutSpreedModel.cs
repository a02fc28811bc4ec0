/*
 * Holds nine string values in one mutable object, each exposed through a get/set property that
 * reads or writes its own private field with no checks or conversion.
 */
namespace DorriVel.Model
{
    /// <summary>
    /// Every field starts as null until its property is set, so reading a value before assigning it
    /// yields null, not an empty string.
    /// </summary>
    public class CutSpreedModel
    {
        /// <summary>
        /// Values are stored as text, so any parsing or range check falls to the code that reads
        /// them; nothing here rejects empty or non-numeric input.
        /// </summary>
        string lineStartCutSpreed;
        string cycleCutSpreed;
        string lineCutSpreed;
        string drillSpreed;
        string startSlotSpreed;
        string cutSlotSpreed;
        string collectSpreed;
        string millCutDownSpreed;
        string millCutDrillSpreed;

        /// <summary>
        /// Each setter stores the given value as is, null included, and the getter returns it
        /// unchanged.
        /// </summary>
        public string LineStartCutSpreed
        {
            get { return lineStartCutSpreed; }
            set { lineStartCutSpreed = value; }
        }
        public string CycleCutSpreed
        {
            get { return cycleCutSpreed; }
            set { cycleCutSpreed = value; }
        }
        public string LineCutSpreed
        {
            get { return lineCutSpreed; }
            set { lineCutSpreed = value; }
        }
        public string DrillSpreed
        {
            get { return drillSpreed; }
            set { drillSpreed = value; }
        }
        public string StartSlotSpreed
        {
            get { return startSlotSpreed; }
            set { startSlotSpreed = value; }
        }
        public string CutSlotSpreed
        {
            get { return cutSlotSpreed; }
            set { cutSlotSpreed = value; }
        }
        public string CollectSpreed
        {
            get { return collectSpreed; }
            set { collectSpreed = value; }
        }
        public string MillCutDownSpreed
        {
            get { return millCutDownSpreed; }
            set { millCutDownSpreed = value; }
        }
        /// <summary>
        /// No property touches another's field, so setting one never changes another.
        /// </summary>
        public string MillCutDrillSpreed
        {
            get { return millCutDrillSpreed; }
            set { millCutDrillSpreed = value; }
        }
    }
}
