using System;

namespace Interfaces.Applications.Objects
{
    /// <summary>
    /// Interface to a Repository.
    /// </summary>
    public interface IRepository
    {
        /// <summary>
        /// Get/Set the name of the Repository. 
        /// </summary>
        String Name { get; set; }
        /// <summary>
        /// Get/Set the base location of the repository.
        /// </summary>
        String BaseLocation { get; set; }
        /// <summary>
        /// Get the last modification date of the repository.
        /// </summary>
        String DateTime { get; }
        /// <summary>
        /// Get the ID of the repository
        /// </summary>
        String ID { get; }
        /// <summary>
        /// Get the Location of the repository.
        /// </summary>
        String Location { get; }
        /// <summary>
        /// Get/Set the description of the repository.
        /// </summary>
        String Description { get; set;}
    }
}
