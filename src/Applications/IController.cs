using System;
using System.Collections.Generic;
using System.Net;
using Interfaces.Applications.Objects;
using Interfaces.PDK.Objects;

namespace Interfaces.Applications
{
    /// <summary>
    /// Central workflow contract; every operation returns an IStatus and passes results back
    /// through ref parameters.
    /// </summary>
    public interface IController
    {
        /// <summary>
        /// Load a repository from the catalog xml file.
        /// </summary>
        /// <param name="strCatalogURI">Vaild URI of the catalog xml file to load.</param>
        /// <param name="repository">Interface to repository that will hold the repositories contents.</param>
        /// <returns>IStatus</returns>
        IStatus LoadRepository(String strCatalogURI, ref IRepository repository);
        /// <summary>
        /// Load a remote repository from the catalog xml file.
        /// </summary>
        /// <param name="strTarget">Vaild URI of the catalog xml file to load.</param>
        /// <param name="repository">Interface to repository that will hold the repositories contents.</param>
        /// <returns>IStatus</returns>
        IStatus LoadRemoteRepository(String strTarget, ref IRepository repository);
        /// <summary>
        /// Save a repository to the specified location.
        /// </summary>
        IStatus SaveRepository(String strTarget, ref IRepository repository, ref IDownloadManager downloadManager);
        
        /// <summary>
        /// Gets the total file size of all the components, caches the file size in the control data.
        /// </summary>
        /// <returns>IStatus</returns>
        IStatus FetchComponentsFileSize(List<IComponent> lstComponents, ref IRepository repository);
        
        /// <summary>
        /// Creates a search.
        /// </summary>
        /// <param name="result">Outparam - Result of the query.</param>
        /// <returns>IStatus</returns>
        IStatus CreateSearch(ref ISearch result);
        /// <summary>
        /// Searches a repository for a componet using a search object.
        /// </summary>
        /// <param name="search">Search object to execute.</param>
        /// <param name="repository">Repository to search in.</param>
        /// <param name="lstResults">List of interfaces that match the search parameters</param>
        /// <returns>IStatus</returns>
        IStatus SearchRepositoryForComponents(ISearch search, IRepository repository, ref List<IComponent> lstResults);
        /// <summary>
        /// Searches a repository for a bundle using a search object.
        /// </summary>
        /// <param name="search">Search ojbect to execute.</param>
        /// <param name="repository">Repository to search in.</param>
        /// <param name="lstResults">List of Bundle interfaces that match the search parameters</param>
        /// <returns>IStatus</returns>
        IStatus SearchRepositoryForBundles(ISearch search, IRepository repository, ref List<IBundle> lstResults);
        /// <summary>
        /// Searches the bundles for more bundles.
        /// </summary>
        /// <param name="search">Search object to execute.</param>
        /// <param name="lstBundles">List of bundle interfaces to search within.</param>
        /// <param name="lstResults">List of bundle interfaces that match the search parameters.</param>
        /// <returns>IStatus</returns>
        IStatus SearchBundlesForBundles(ISearch search, List<IBundle> lstBundles, ref List<IBundle> lstResults);
        /// <summary>
        /// Searches the bundles for components.
        /// </summary>
        /// <param name="search">Search object to execute.</param>
        /// <param name="lstBundles">List of bundle interfaces to search within.</param>
        /// <param name="lstResults">List of bundle interfaces that match the search parameters.</param>
        /// <returns>IStatus</returns>
        IStatus SearchBundlesForComponents(ISearch search, List<IBundle> lstBundles, ref List<IComponent> lstResults);
        /// <summary>
        /// Searches the components for components.
        /// </summary>
        /// <param name="search">Search object to execute.</param>
        /// <param name="lstComponents">List of components interfaces to search within.</param>
        /// <param name="lstResults">List of components interfaces that match the search parameters.</param>
        /// <returns>IStatus</returns>
        IStatus SearchComponentsForComponents(ISearch search, List<IComponent> lstComponents, ref List<IComponent> lstResults);
        
        /// <summary>
        /// Given a List of components, find the unique devices those components are for.
        /// </summary>
        /// <param name="lstComponents">List of components to query for device ids of.</param>
        /// <param name="lstResults">List of device interfaces.</param>
        /// <returns>IStatus</returns>
        IStatus GetDevicesForComponents(List<IComponent> lstComponents, ref List<IDevice> lstResults);
        /// <summary>
        /// Given a List of components, find the unique systems those components are for.
        /// </summary>
        /// <param name="lstComponents">List of components to query for system ids of.</param>
        /// <param name="lstResults">List of system interfaces.</param>
        /// <returns>IStatus</returns>
        IStatus GetSystemsForComponents(List<IComponent> lstComponents, ref List<IPlatform> lstResults);
        /// <summary>
        /// Given a List of components, find the unique operating systems those components are for.
        /// </summary>
        /// <param name="lstComponents">List of components to query for the supported os's.</param>
        /// <param name="lstResults">List of operating system interfaces.</param>
        /// <returns>IStatus</returns>
        IStatus GetOSesForComponents(List<IComponent> lstComponents, ref List<IOperatingSystem> lstResults);
        /// <summary>
        /// Given a List of bundles, find the unique operating systems those bundles are for.
        /// </summary>
        /// <param name="lstBundles">List of bundles to query for the supported os's.</param>
        /// <param name="lstResults">List of operating system interfaces.</param>
        /// <returns>IStatus</returns>
        IStatus GetOSesForBundles(List<IBundle> lstBundles, ref List<IOperatingSystem> lstResults);
        /// <summary>
        /// Given a list of bundles, get the unqiue list of systems. 
        /// </summary>
        /// <param name="lstBundles">List of bundles to query for unique systems.</param>
        /// <param name="lstResults">List of System(Platform) interfaces.</param>
        /// <returns>IStatus</returns>
        IStatus GetSystemsForBundles(List<IBundle> lstBundles, ref List<IPlatform> lstResults);
        /// <summary>
        /// Given a list of component objects, find the bundles those components belong to.
        /// </summary>
        /// <param name="lstComponents">List of components to query for.</param>
        /// <param name="lstResults">List of bundle interfaces.</param>
        /// <returns>IStatus</returns>
        IStatus GetBundlesForComponents(List<IComponent> lstComponents, ref List<IBundle> lstResults);
        /// <summary>
        /// Given a repository, find all the uniuqe inventory collector components within the entire repository.
        /// </summary>
        /// <param name="repository">Respository to find all unique inventory collectors in.</param>
        /// <param name="lstResults">List of inventory component interfaces.</param>
        /// <returns>IStatus</returns>
        IStatus GetInventoryCollectorData(IRepository repository, ref List<IInventoryComponent> lstResults);
      
        /// <summary>
        /// Save a set of inventory collector components to a target location.
        /// </summary>
        /// <param name="strOutTarget">Location to write inventory collector components to.</param>
        /// <param name="lstInventoryComponents">List of inventory collector components.</param>
        /// <returns>IStatus</returns>
        IStatus SaveInventoryCollectors(String strOutTarget, List<IInventoryComponent> lstInventoryComponents, ref IDownloadManager downloadManager);
              
        /// <summary>
        /// Given a list of components, find the latest version of each component.
        /// </summary>
        /// <param name="lstComponents">List of components to query for.</param>
        /// <param name="lstResults">List of latest components than match the components passed in.</param>
        IStatus LatestVersions(List<IComponent> lstComponents, ref List<IComponent> lstResults);
        /// <summary>
        /// Given a list of bundles, finds the latest version of each bundle.
        /// </summary>
        /// <returns>IStatus</returns>
        IStatus LatestVersions(List<IBundle> lstBundles, ref List<IBundle> lstResults);


        /// <summary>
        /// Imports a component file from the input path into the given repository, passed by ref so
        /// the caller sees the updated instance.
        /// </summary>
        IStatus ImportComponent(String strInputFile, ref IRepository repository);
    
        /// <summary>
        /// Given a two list of components, find the components that are identical between the two.
        /// </summary>
        /// <param name="lstComponents">List of components to compared to CompareTo list.</param>
        /// <param name="lstCompareTo">List of components that lstComponents is being compared to.</param>
        IStatus DiffComponentsByHashCode(List<IComponent> lstComponents, List<IComponent> lstCompareTo, ref List<IComponent> lstResult);
        /// <summary>
        /// Given two list of components, find the components that have been added or removed between the two.
        /// </summary>
        /// <param name="lstComponents">List of components to compared to CompareTo list.</param>
        /// <param name="lstCompareTo">List of components that lstComponents is being compared to.</param>
        /// <param name="lstAdded">List of IComponents that were added from lstCompareTo to lstComponent.</param>
        /// <param name="lstRemoved">List of IComponents tha were removed from lstCompareTo to lstComponent.</param>
        IStatus DiffComponentsByAddedAndRemoved(List<IComponent> lstComponents, List<IComponent> lstCompareTo, ref List<IComponent> lstAdded, ref List<IComponent> lstRemoved);
        /// <summary>
        /// Given two list of components, find the components that have the same components(Name) but different versions between the two.
        /// </summary>
        /// <param name="lstComponents">List of components to compared to CompareTo list.</param>
        /// <param name="lstCompareTo">List of components that lstComponents is being compared to.</param>
        /// <param name="lstResult">Dictionary of components of that have the same name but different versions in lstComponents and lstComparedTo.</param>
        IStatus DiffComponentsByVersion(List<IComponent> lstComponents, List<IComponent> lstCompareTo, ref Dictionary<IComponent, List<IComponent>> lstResult);
        
        /// <summary>
        /// Add a windows type bundle to a repsotory.
        /// </summary>
        /// <param name="repository">Repository to add the new bundle to.</param>
        /// <param name="bundle">IBundle of the newely created bundle.</param>
        /// <returns>IStatus</returns>
        IStatus AddNewWindowsBundle(IRepository repository, ref IBundle bundle);
        /// <summary>
        /// Add a list of components to a repository.
        /// </summary>
        /// <param name="components">List of components to add.</param>
        /// <param name="desintationRepository">Destination to add the components to.</param>
        IStatus AddComponentsToRepository(List<IComponent> components, IRepository desintationRepository);
        /// <summary>
        /// Add a list of bundles into a repository.
        /// </summary>
        /// <param name="bundles">List of bundles to add.</param>
        /// <param name="destinationRepo">Destination repository to add the bundles to.</param>
        IStatus AddBundlesToRepository(List<IBundle> bundles, IRepository destinationRepo);
        /// <summary>
        /// Create an empty repository.
        /// </summary>
        IStatus CreateEmptyRepository(ref IRepository repository, String strRepoName);
        
        /// <summary>
        /// Remove a component from a bundle.
        /// </summary>
        /// <param name="component">Component to remove.</param>
        /// <param name="bundle">Bundle to remove it from.</param>
        /// <returns>IStatus</returns>
        IStatus RemoveComponentFromBundle(IComponent component, IBundle bundle);
        /// <summary>
        /// Remove a bundle from a repository.
        /// </summary>
        /// <param name="bundle">Bundle to be removed.</param>
        /// <param name="repository">Repository the bundle is being removed from.</param>
        /// <returns>IStatus</returns>
        IStatus RemoveBundleFromRepository(IBundle bundle, IRepository repository);
        /// <summary>
        /// Remove a component from a repository.
        /// </summary>
        /// <param name="component">Component to be removed.</param>
        /// <param name="repository">Repository the bundle is being removed from.</param>
        /// <returns>IStatus</returns>
        IStatus RemoveComponentFromRepository(IComponent component, IRepository repository);
        /// <summary>
        /// Copy a list of components to an existing bundle.
        /// </summary>
        /// <param name="lstComponents">List of components to be copied.</param>
        /// <param name="bundle">Bundle when the componetns will be copied.</param>
        IStatus CopyComponentsToBundle(List<IComponent> lstComponents, IBundle bundle, ref IBundleValidation result);        
        /// <summary>
        /// Remove a list of operating systems from a bundle.
        /// </summary>
        /// <param name="bundle">Bundle to remove the operating systems from.</param>
        /// <param name="lstOperatingSystems">List of operating systems to be removed.</param>
        /// <returns>IStatus.</returns>
        IStatus RemoveOperatingSystemsFromBundle(IBundle bundle, List<IOperatingSystem> lstOperatingSystems);
        /// <summary>
        /// Remove a list of platforms from a bundle.
        /// </summary>
        /// <param name="bundle">Bundle to remove the platform from.</param>
        /// <param name="lstPlatforms">List of platforms to be removed.</param>
        /// <returns>IStatus.</returns>
        IStatus RemovePlatformsFromBundle(IBundle bundle, List<IPlatform> lstPlatforms);
        /// <summary>
        /// Given a list of components, validate wether or not the list of components collaberativly form a bundle.
        /// </summary>
        /// <param name="lstComponents">List of components to validate.</param>
        /// <param name="bundle">Bundle to validate the components against.</param>
        IStatus ValidateComponentsAsBundle(List<IComponent> lstComponents, IBundle bundle, ref IBundleValidation result);
        
        /// <summary>
        /// Set the temporary directory location.
        /// </summary>
        /// <param name="strTarget">Location to download files to for comparision operations.</param>
        /// <returns>IStatus</returns>
        IStatus SetTemporaryDirectoryLocation(String strTarget);

        /// <summary>
        /// Set a web proxy to use for file fetching.
        /// </summary>
        /// <param name="proxy">Proxy to set.</param>
        /// <returns>Istatus</returns>
        IStatus SetProxy(IWebProxy proxy);

        /// <summary>
        /// Get the proxy currently being used for fetching.
        /// </summary>
        IStatus GetProxy(ref IWebProxy proxy);

        /// <summary>
        /// Sets the protocol order, retry count and delay used when fetching files.
        /// </summary>
        IStatus SetProtocolPolicy(IProtocolPolicy policy);
        /// <summary>
        /// Returns the current protocol policy through the ref parameter.
        /// </summary>
        IStatus GetProtocolPolicy(ref IProtocolPolicy policy);
        /// <summary>
        /// Writes the repository catalog XML to the target, with file locations taken relative to
        /// the given base location.
        /// </summary>
        IStatus SaveRepositoryXML(String strTarget, String strBaseLocation, IRepository repository);
     }
}
