namespace TORBETOR.IPDirector.DataAccess.DAUserManager
{
    /// <summary>
    /// A group that can see an element, as GetPublishedGroups reads it from the Users table.
    /// </summary>
    internal class GroupOfVisibility : IDAGroupOfVisibility
    {
        public GroupOfVisibility(int _id, string _name)
        {
            ID = _id;
            Name = _name;
        }

        public int ID { get; private set; }

        public string Name { get; private set; }
    }
}
