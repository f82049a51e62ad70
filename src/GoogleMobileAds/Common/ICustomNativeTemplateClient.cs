namespace GoogleMobileAds.Common
{
    using System.Collections.Generic;
    using GoogleMobileAds.Api;

    // This interface defines client side behavior of a CustomNativeTemplate ad.
    internal interface ICustomNativeTemplateClient
    {
        // Gets the id for the template that is to be used for rendering the ad's assets.
        string GetTemplateId();

        // Returns the value of the specified field given its key as a byte[] object.
        // This applies only to fields that represent images. Null if the field of that key
        // is not of image type
        byte[] GetImageByteArray(string key);

        // Returns the list of names of the assets that are available for rendering by a call to
        // their respective accessors.
        List<string> GetAvailableAssetNames();

        // Gets the text value for the CustomNativeTemplateField that corresponds to the 'key'
        // parameter.
        string GetText(string key);

        // This function is called by the child views when they have been clicked.
        void PerformClick(string assetName);

        // Records an impression event for the ad.
        void RecordImpression();
    }
}
