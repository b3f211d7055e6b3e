namespace Conductor
{
    /// <summary>
    /// Asks for a P.A. action. It has the fields of the Intercom action (source device and
    /// destinations); the caller stores it with ActionKind.pa.
    /// </summary>
    public class EditPAActionForm : EditIntercomActionForm
    {
        public EditPAActionForm()
        {
            Name = "EditPAActionForm";
            Text = "Edit P.A. Action";
        }
    }
}
