namespace PelsaZa.Mobile.Services.Models
{
    /// <summary>
    /// What an image of a hit shows; its name is stored as LPR_Image.image_purpose.
    /// </summary>
    public enum ImageType
    {
        Context,
        Plate,
        Supporting
    }
}
