// Stand-in for the host's project list: a group of listed projects and its items.
using System;
using System.Collections.Generic;
using TORLATIX.ValvaRia.Business;

namespace TORLATIX.ValvaRia.LOGIC.ProjectList
{
    public class ProjectListGroupItem
    {
        public ProjectListGroupItem(string key, bool expanded)
        {
            Key = key;
        }

        public string Key { get; }

        public string DisplayName { get; set; }

        public List<ProjectListItem> Projects { get; } = new List<ProjectListItem>();
    }

    public class ProjectListItem
    {
        public ProjectListItem(string name, Guid id)
        {
            Name = name;
            Id = id;
        }

        public string Name { get; }

        public Guid Id { get; }

        public DataBaseType Database { get; set; }

        public DateTime? LastUsageDate { get; set; }

        public string Path { get; set; }
    }
}
