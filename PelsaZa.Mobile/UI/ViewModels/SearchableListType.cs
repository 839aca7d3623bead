using System;

namespace PelsaZa.Mobile.UI.ViewModels
{
    /// <summary>
    /// What the searchable list shows, its title and what it is filtered by.
    /// </summary>
    public class SearchableListType
    {
        public enum ListType
        {
            Zone,
            State,
            Location,
            PersonnelLocation,
            Violation,
            VehicleType,
            VehicleMake,
            VehicleModel,
            VehicleColor,
            VehicleStyle,
            PublicComment,
            PrivateComment
        }

        public ListType Type { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// The officer location filtering zones and violations (Guid.Empty for all).
        /// </summary>
        public Guid LocationGuid { get; set; }

        /// <summary>
        /// The id the list depends on: the make for models, the officer for personnel locations.
        /// </summary>
        public int DependencyId { get; set; }

        /// <summary>
        /// The guid the list depends on: the zone for citation locations.
        /// </summary>
        public Guid DependencyGuid { get; set; }
    }
}
