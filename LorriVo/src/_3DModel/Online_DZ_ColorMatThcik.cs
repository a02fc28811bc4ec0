/*
 * Holds a type's color and base-material ids with their display texts, plus thickness and InClude
 * as strings.
 */
using System.Windows.Controls;

namespace LorriVo._3DModel
{
    public class Online_DZ_ColorMatThcik
    {
        public string TypeId { get; set; }
        public string ColorText { get; set; }
        public string BaseMatText { get; set; }
        public string BigClassText { get; set; }
        public string Id { get; set; }
        public string BigClass { get; set; }
        public string ColorId { get; set; }
        public string BaseMatId { get; set; }
        /// <summary>
        /// Thick is a string, so it must be parsed before numeric use.
        /// </summary>
        public string Thick { get; set; }
        public string InClude { get; set; }
    }
}
