using System;

namespace AppSopralluoghi.Pages
{
    /// <summary>
    /// An entry of the side menu: the page it opens, or the id of one of the maker's other apps.
    /// </summary>
    public class RootMenuItem
    {
        public RootMenuItem()
        {
            TargetType = typeof(RootDetail);
        }

        public int Id { get; set; }
        public string Title { get; set; }
        public string Icon { get; set; }
        public Type TargetType { get; set; }
    }
}
