/*
 * Plain data for one side-menu entry; TargetType is the page type created when the entry is
 * chosen, and null there means logout.
 */
using System;

namespace MobileGate.Views
{
    public class MasterDetailPageMenuItem
    {
        public MasterDetailPageMenuItem()
        {
            this.TargetType = typeof(SelectModePage);
        }

        /// <summary>
        /// Null is accepted and is how the logout entry is marked.
        /// </summary>
        public MasterDetailPageMenuItem(Type detailPageType)
        {
            this.TargetType = detailPageType;
        }

        public string IconPfad { get; set; }

        public int Id { get; set; }

        public string Title { get; set; }

        public Type TargetType { get; set; }
    }
}
