namespace SetPrt
{
    /// <summary>
    /// The adapter chosen during Auto Detect, handed from the worker thread to RunWorkerCompleted.
    /// </summary>
    public class BackgroundResults
    {
        public int portNumber;
        public int portType;

        public BackgroundResults(int portNumber, int portType)
        {
            this.portNumber = portNumber;
            this.portType = portType;
        }
    }
}
