namespace AspenTech.AspenOperatorTraining.Localization
{
    /// <summary>
    /// The program's strings, read as public static properties by name.
    /// </summary>
    public static class AOTResource
    {
        public static string PROGRAM_NAME
        {
            get { return "Process Trainer"; }
        }
    }
}
