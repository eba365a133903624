namespace migapp._7Interfaces
{
    /// <summary>
    /// A home page of SecondActivity; DoWork reloads its counters on the view already created.
    /// </summary>
    public interface IMIGFragment
    {
        void DoWork();
    }
}
