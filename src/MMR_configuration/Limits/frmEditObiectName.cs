namespace MMR_configuration.Limits
{
    /// <summary>
    /// The object type dialog under its own name, so it reads the texts of its own language
    /// section.
    /// </summary>
    public class frmEditObiectName : frmEditObiectTyp
    {
        public frmEditObiectName(MMR_Configuration_Control parent) : base(parent)
        {
        }
    }
}
