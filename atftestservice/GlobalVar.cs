namespace atftestservice
{
    /// <summary>
    /// A global variable of a campaign. Its value is filled while the campaign runs, after mapping,
    /// so whatever uses it reads the value when asked.
    /// </summary>
    public class GlobalVar
    {
        public string name;
        public string value;
    }
}
