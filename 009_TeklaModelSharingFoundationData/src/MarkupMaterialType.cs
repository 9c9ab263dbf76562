namespace Tekla.ModelSharingFoundation.Data
{
    /// <summary>
    /// Type of a material used in markups.
    /// </summary>
    public enum MarkupMaterialType
    {
        /// <summary>
        /// Primary.
        /// </summary>
        Primary,

        /// <summary>
        /// PrimaryLight.
        /// </summary>
        PrimaryLight,

        /// <summary>
        /// PrimaryDark.
        /// </summary>
        PrimaryDark,

        /// <summary>
        /// Secondary.
        /// </summary>
        Secondary,

        /// <summary>
        /// SecondaryLight.
        /// </summary>
        SecondaryLight,

        /// <summary>
        /// SecondaryDark.
        /// </summary>
        SecondaryDark
    }
}
