namespace GoogleMobileAds.Api
{
    /// <summary>
    /// The gender targeting options.
    /// </summary>
    public enum Gender
    {
        /// <summary>
        /// Unknown comes first, so it is value 0 and the default.
        /// </summary>
        Unknown,
        Male,
        Female
    }
}
