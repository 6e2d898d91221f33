using System;
using System.ComponentModel;
using System.Globalization;
using System.Text;
using MobileGate.Services;
using Xamarin.Forms;

namespace MobileGate.Localization
{
    public class LocalizedResources : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// An empty culture name gives the invariant culture.
        /// </summary>
        public const string DEFAULT_CULTURE_INFO = "";

        private readonly System.Resources.ResourceManager ResourceManager;

        public CultureInfo CurrentCultureInfo { get; private set; }

        /// <summary>
        /// Get the instance of the localized resource by program language
        /// </summary>
        /// <param name="resource">Language resource</param>
        /// <param name="language">language by culture info</param>
        public LocalizedResources(Type resource, string language = null) : this(resource, new CultureInfo(language ?? DEFAULT_CULTURE_INFO))
        { }

        /// <summary>
        /// Uses the manager and culture of the most recently constructed instance. Before any
        /// instance exists, _resourceManager is null and this call throws.
        /// </summary>
        public static string GetString(string key)
        {
            return _resourceManager.GetString(key, _currentCultureInfo);
        }

        private static System.Resources.ResourceManager _resourceManager;
        private static CultureInfo _currentCultureInfo = CultureInfo.InvariantCulture;
        /// <summary>
        /// Get the instance of the localized resource by culture info
        /// </summary>
        /// <param name="resource">Language resource</param>
        /// <param name="cultureInfo">Culture info represent program language</param>
        public LocalizedResources(Type resource, CultureInfo cultureInfo)
        {
            CurrentCultureInfo = CheckAndGetCulture(cultureInfo);
            ResourceManager = new System.Resources.ResourceManager(resource);
            _resourceManager = ResourceManager;
            _currentCultureInfo = CurrentCultureInfo;
            // Listens under the empty message name, so any CultureChangedMessage sent with
            // string.Empty switches this instance.
            MessagingCenter.Subscribe<object, CultureChangedMessage>(this, string.Empty, OnCultureChanged);
        }

        /// <summary>
        /// Get the related string represent by language
        /// </summary>
        /// <param name="key">key of the language</param>
        /// <returns></returns>
        public string this[string key] => ResourceManager.GetString(key, CurrentCultureInfo);

        private void OnCultureChanged(object s, CultureChangedMessage ccm)
        {
            CurrentCultureInfo = CheckAndGetCulture(ccm.NewCultureInfo);
            _currentCultureInfo = CurrentCultureInfo;
            // After a culture change, App.LocalizedResources points to the instance that handled
            // the message.
            App.LocalizedResources = this;
            // save user settings
            DependencyService.Get<ILanguageSettings>().Set(CurrentCultureInfo.Name);
            // raise property changed event for all items
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(null));
        }

        /// <summary>
        /// This is a substring test on the culture name. Any name containing "en", e.g. "en-GB",
        /// falls back to the invariant culture, as does an empty name.
        /// </summary>
        private CultureInfo CheckAndGetCulture(CultureInfo cultureInfo)
        {
            var cultureName = cultureInfo.CompareInfo.Name;
            var cultureDefault = new CultureInfo(DEFAULT_CULTURE_INFO);
            if (cultureName.Contains("en") || string.IsNullOrEmpty(cultureName))
            {
                return cultureDefault;
            }
            return cultureInfo;
        }
    }
}
