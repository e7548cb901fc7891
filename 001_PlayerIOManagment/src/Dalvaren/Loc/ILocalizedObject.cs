/*
 * Contract pairing a no-argument Localize action with LocHelperEntry list data.
 */
using System.Collections.Generic;

namespace Dalvaren.Loc
{
    public interface ILocalizedObject
    {
        void Localize();

        List<LocHelperEntry> GetLocData();
    }
}
