/*
 * One master-detail menu entry: id, title, icon and target type.
 */
using System;

namespace futbolparaguayo.MasterDetailNavigation
{
    public class MainNavPageMenuItem
    {
        public int Id { get; set; }
        public string Title { get; set; }
        public string Icon { get; set; }
        public Type TargetType { get; set; }
    }
}
