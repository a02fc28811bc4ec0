namespace ScenseBase
{
    public enum Operator_MoveRule
    {
        /// <summary>
        /// MoveRuleNone is 0, so an unset rule means no move.
        /// </summary>
        MoveRuleNone,
        MoveRuleStartPoint,
        MoveRuleEndPoint,
        MoveRuleBody
    }
}
