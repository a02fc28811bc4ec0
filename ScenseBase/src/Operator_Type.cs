namespace ScenseBase
{
    public enum Operator_Type
    {
        /// <summary>
        /// Operator_Edit is 0, so an unset field reads as editing.
        /// </summary>
        Operator_Edit,
        Operator_Move,
        Operator_Ration,
        Operator_Scale,
        Operator_Delete,
        Operator_Drwa,
        Operator_Row
    }
}
