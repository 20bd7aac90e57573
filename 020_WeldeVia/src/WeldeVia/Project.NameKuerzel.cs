/*
 * Reads the project's name and short code as native text for the subject area in m_prj, converting
 * each to a managed string.
 */
using Dorrinex.CLI.Base;

namespace weldevia
{
    public partial class Project
    {
        private unsafe string ConvertName()
        {
            using (StringConvert s = new StringConvert(Module1.Projekt_Text((int)m_prj, "Name")))
                return s;
        }

        private unsafe string ConvertKuerzel()
        {
            using (StringConvert s = new StringConvert(Module1.Projekt_Text((int)m_prj, "Kuerzel")))
                return s;
        }
    }
}
