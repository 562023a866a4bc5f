namespace Core.ClientService.Model
{
    /// <summary>An edition (domain type) the user may work in.</summary>
    public class DomainTypeItem
    {
        /// <summary>Its display name.</summary>
        public string Content { get; set; }

        /// <summary>Its Core.Model.DomainType value.</summary>
        public int EnumValue { get; set; }

        /// <summary>Its Core.Model.DomainType name.</summary>
        public string Code { get; set; }
    }
}
