namespace ManagedFramework.Device.Constants
{
    /// <summary>
    /// The native framework's IO commands (component CbIOManager): Get/SetOutput data "&lt;Out&gt;id&lt;/Out&gt;"
    /// (SetOutputTimer adds "&lt;Time&gt;ms&lt;/Time&gt;"), GetInput "&lt;In&gt;id&lt;/In&gt;", both answered
    /// "true"/"false"; the list commands answer &lt;IN|OUT Instance=".."/&gt;, the status lists
    /// &lt;In|Out Instance=".." Status=".."/&gt;; GetBoard "&lt;Slot&gt;n&lt;/Slot&gt;" answers
    /// "&lt;Code&gt;hex&lt;/Code&gt;&lt;Stat&gt;hex&lt;/Stat&gt;".
    /// </summary>
    public static class DevFuncNames
    {
        public const string GetInput = "CbIOManager.GetInput";
        public const string GetInputList = "CbIOManager.GetInputList";
        public const string GetInputListStatus = "CbIOManager.GetInputListStatus";
        public const string GetOutput = "CbIOManager.GetOutput";
        public const string GetOutputList = "CbIOManager.GetOutputList";
        public const string GetOutputListStatus = "CbIOManager.GetOutputListStatus";
        public const string SetOutput = "CbIOManager.SetOutput";
        public const string ResetOutput = "CbIOManager.ResetOutput";
        public const string SetOutputTimer = "CbIOManager.SetOutputTimer";
        public const string SetAnalogOutput = "CbIOManager.SetAnalogOutput";
        public const string GetBoard = "CbIOManager.GetBoard";
    }
}
