using System;

namespace Shared.Business.Form
{
    /// <summary>
    /// What the note page shows (its title, the note and the hint of an empty note) and where the
    /// note goes: Accept gets the text written, Cancel leaves it; each caller leaves the page itself.
    /// </summary>
    public class EditNotePageParams
    {
        public string Title { get; set; }
        public string Text { get; set; }
        public string TextHolder { get; set; }
        public Action<string> Accept { get; set; }
        public Action Cancel { get; set; }
    }
}
