/*
 * One string to localise and where it was found.
 */
namespace Dalvaren.Loc
{
    public class LocHelperEntry
    {
        public string text;
        public SourceInfo source;

        public LocHelperEntry(string text, SourceInfo source)
        {
            this.text = text;
            this.source = source;
        }
    }

    public class SourceInfo
    {
        public SourceKind sourceKind;
        public string type;
        public string path;
    }
}
