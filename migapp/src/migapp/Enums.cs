namespace migapp
{
    /// <summary>
    /// Mode extra of SearchElem and its tabs: CREATE opens a new request on the chosen element;
    /// any other value (SearchElem's default is 1) opens its technical sheet.
    /// </summary>
    public enum MODE
    {
        CREATE = 0
    }

    /// <summary>
    /// The two pictogram sets of a pickup, stored in Ritiri_PITT.F_Escludi: present and absent.
    /// </summary>
    public enum PitAss
    {
        PIT_PRES = 0,
        PIT_ASS = 1
    }

    /// <summary>
    /// ODL extra of ManList: 0 lists the requests, 1 the work orders (2, used as a literal, the
    /// new ones).
    /// </summary>
    public enum TIPOMAN
    {
        ODS = 0,
        ODL = 1
    }
}
