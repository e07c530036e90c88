namespace OPC_DSC
{
    /// <summary>
    /// The form that Form1 builds and closes; it holds no controls of its own.
    /// </summary>
    public class ChangeValue : System.Windows.Forms.Form
    {
        public ChangeValue()
        {
            this.Name = "ChangeValue";
            this.ShowInTaskbar = false;
        }
    }
}
