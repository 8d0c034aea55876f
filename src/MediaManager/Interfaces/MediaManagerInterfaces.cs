using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Diagnostics.CodeAnalysis;
using Sony.MediaSoftware.Tools;
using CDDBCONTROLLibSMS;
using PortableDeviceApiLib;

namespace MediaManager.Interfaces
{
    //This has to be a struct to Marshall it properly.
    [StructLayout(LayoutKind.Sequential,
CharSet = CharSet.Unicode)]

    [ComVisible(true)]
    [Guid("3ED27D6B-64EB-4242-A355-7EE107459166")]
    public struct MetadataItem
    {
        /// <summary>
        /// Size in chars of the inline text buffer the native side expects. Because textData is
        /// marshaled by value with this SizeConst, the array assigned to it must hold exactly this
        /// many chars.
        /// </summary>
        public const int MAX_STRING = 260;
        /// <summary>
        /// Field order and types fix the sequential native layout, so do not reorder, add or remove
        /// fields.
        /// </summary>
        public MetadataEnum MetadataID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = MAX_STRING)]
        public char[] textData;
        public int textCount;
        public long numericData;
        public double doubleData;

        /// <summary>
        /// Always replaces textData with a fresh zero-filled 260-char array. Null or empty input
        /// leaves it all zeros with textCount 0. Input longer than 260 chars makes Array.Copy
        /// throw. A string of exactly 260 chars leaves no trailing zero, so the native side must
        /// rely on textCount rather than a terminator.
        /// </summary>
        public void SetString(MetadataEnum id, string valueStr)
        {
            MetadataID = id;
            textData = new char[MAX_STRING];
            if (!string.IsNullOrEmpty(valueStr))
            {
                Array.Copy(valueStr.ToCharArray(), textData, valueStr.Length);
                // The count is in UTF-16 chars, not bytes. For "Abc" it is 3, and chars 3 to 259
                // stay zero.
                textCount = valueStr.Length;
            }
            else
            {
                textCount = 0;
            }
        }

        /// <summary>
        /// Only MetadataID and numericData are written. textData, textCount and doubleData keep
        /// whatever they held before, and doubleData is never set by either setter.
        /// </summary>
        public void SetInt(MetadataEnum id, long value)
        {
            MetadataID = id;
            numericData = value;
        }
    }

    /// <summary>
    /// Values cross COM as plain integers starting at OK = 0. Reordering or inserting members
    /// changes every code the native side returns.
    /// </summary>
    [ComVisible(true)]
    [Guid("A5120728-E84F-4cee-92AB-0EFA8D330984")]
    public enum DRM_Result
    {
        OK, //!< Successful operation
        E_INVALID_ARGUMENT, //!< One of the input arguments to the function is invalid.
        E_UNPROTECTED_FILE, //!< The file is not DRM protected.
        E_OPEN_FILE, //!< Opening the file failed. Consider using GetLastError.
        E_BUFFER_OVERFLOW, //!< The buffer passed has overflowed. This error also occurs when querying the required length of the buffer.
        E_BUFFER_CORRUPT, //!< The playlist file does not appear to be in the correct format.
        E_DRM_HEADER, //!< The Header available in DRM protected file is not supported
        E_ALLOCATE_MEMORY, //!< Allocation of memory failed. Consider calling GetLastError
        E_INITIALIZE_LICENSE_QUERY, //!< InitializeLicenseQuery call is failed
        E_LICENSE_QUERY, //!< License query failed
        E_DRM_NO_RIGHTS, //!< License does not have play rights for the content.
        E_DRM_LICENSE_NOTACQUIRED, //!< License has not been acquired for the specified file
        E_DRM_UNABLE_TO_ACQUIRE_LICENSE, //!< A new license cannot be acquired for this file.
        E_DRM_UNABLE_TO_CANCEL_ACQUIRE_LICENSE, //!< Failed in cancellation of license acquisition.
        E_DRM_INVALID_LICENSE_ACQUIRED, //!< The license has been acquired successfully but it could be invalid.This may be because of client security level is higher for this content.
        E_DRM_ACQUIRING_LICENSE, //!< License acquisition is already in progress for the file.
        E_DRM_UNTRUSTED_LIC_URL, //!< The url is not trusted by DRM Runtime.If you feel this URL Site as trust worthy, use SetDRMSecurity function to increase the security level.
        S_DRM_NONEED_ACQUIRE_LICENSE, //!< No need to acquire the license for this content.It may be because of acquired license is there and still valid.
        S_DRM_NONEED_ACQUIRE_LICENSE_CANCEL, //!< No need to acquire the license for this content.But cancellation of license acquisition is done successfully.
        S_DRM_ACQUIRING_LICENSE, //!< License acquisition already in progress.
        S_DRM_LICENSE_ACQUISITION_CANCELED, //!< License acquisition is cancelled.
        S_DRM_COUNT_UNLIMITED, //!< Unlimited Count has given to the content.
        ERROR, //!< Error occured.
    };

    /// <summary>
    /// This is an IUnknown interface, so declaration order sets the vtable slots. Methods must not
    /// be reordered, inserted or removed without changing the native side to match.
    /// </summary>
    [ComVisible(true)]
    [Guid("37AB431B-4773-4105-B912-326D81AF15E4")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IGracenoteMusicIDSubmit
    {
        bool Initialize(CDDBSMSControl cddbControl, [MarshalAs(UnmanagedType.LPWStr)] string pathToGracenoteDlls);

        void Shutdown();

        bool GetSig(ICddbDisc cddbDisc, int trackNumber);

        /// <summary>
        /// The LPArray has no SizeParamIndex, so bufferSize is passed separately to say how many
        /// bytes are used.
        /// </summary>
        bool WriteSigData([In, MarshalAs(UnmanagedType.LPArray)] byte[] buffer, [In] uint bufferSize);
        
        void AbortSig();
        
        /// <summary>
        /// bufferSize is passed by reference, so the callee can change the value the caller sees.
        /// </summary>
        bool GetAnalysisResultSMFMF([Out, MarshalAs(UnmanagedType.LPArray)] byte[] buffer, ref uint bufferSize);
        void CloseSig();
    }

    [Guid("1374D048-883E-4d8a-A24B-419E5DBADEF1")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComVisible(true)]
    public interface IPlayback
    {
        void Initialize([MarshalAs(UnmanagedType.LPWStr)]string filename);
        void Start();
        void Stop();
        void GetVitals(out long TotalMillisecs, out long TotalSamples, out double dFramerate);
        void GetCurrentPosition(out long ccPos, [In] int videoOffsetTime, out long ixFrame);
        bool IsPlaying();
    }

    [Guid("1374D048-883E-4d8a-A24B-219E5DBADEF1")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComVisible(true)]
    public interface ITranscode
    {
        /// <summary>
        /// These strings have no MarshalAs, so they cross COM as BSTR rather than the LPWStr used
        /// by the other interfaces.
        /// </summary>
        void Start(string sourceFile, string destinationFile, uint qualitySetting, ITranscodeProgress progress);
    }

    [Guid("1374D048-883E-4d8a-A24B-319E5DBADEF1")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComVisible(true)]
    public interface ITranscodeProgress
    {
        void Begin([MarshalAs(UnmanagedType.LPWStr)]string description, uint total);
        void SetDescription([MarshalAs(UnmanagedType.LPWStr)]string description);
        void SetTotal(uint total);
        /// <summary>
        /// Called by the transcoder during Start through the progress object passed to it.
        /// </summary>
        bool SetCompleted(uint completed);
        bool TestCancel();
        bool End();
    }

    [Guid("1374D048-883E-4d8a-A24B-719E5DBADEF1"),
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
    ComVisible(true)]
    public interface IVideoReader
    {
        void Initialize([MarshalAs(UnmanagedType.LPWStr)]string filename);
        /// <summary>
        /// ptrScan0 is a raw pixel buffer sized from cx and cy. It must stay valid and unmoved for
        /// the whole call, because the marshaler does not track it.
        /// </summary>
        void GetBestThumb(out int frameIndex, IntPtr ptrScan0, int cx, int cy, out int realHR);
        void GetThumbForIndex(int frameIndex, IntPtr ptrScan0, int cx, int cy, out int realHR);
    }

    [ComVisible(true)]
    [Guid("BD25B499-0BC8-4dca-BDEE-EE0B6D0ACD3B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IWMDMWrapper
    {
        void Initialize(ILog4NetLogger logger);
        void InitializeDeviceValues(IPortableDeviceValues deviceValues);
        void CleanDeviceValues(IPortableDeviceValues deviceValues);
        void OpenDevice(IPortableDevice wpdDevice,IPortableDeviceValues deviceValues);
        void CloseDevice(IPortableDevice wpdDevice);
        void EnableLogging();
        void DisableLogging();
        string GetAllLogData();
        void ClearLogData();
    }

    [ComVisible(true)]
    [Guid("9732DF6F-D6F8-4499-AA83-70BA1E4202AB")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IWMLicManagement
    {
        /// <summary>
        /// The string parameters without MarshalAs cross COM as BSTR.
        /// </summary>
        DRM_Result Initialize(ILog4NetLogger Logger);
        DRM_Result IsDRMProtected(string FilePath, out bool IsProtected);
        DRM_Result IsLicenseAcquired(string FilePath, out bool IsAcquired);
        DRM_Result IsLicenseAcquired_Ex(string Kid, out bool IsAcquired);
        DRM_Result IsCopyAllowed(string FilePath, out bool IsCopyable);
        DRM_Result GetCopyCount(string FilePath, [MarshalAs(UnmanagedType.I4)] out int CopyCount);
        /// <summary>
        /// The overloads become separate vtable slots in declaration order, and COM does not
        /// resolve them by signature.
        /// </summary>
        DRM_Result GetKID(string ProtectedFilePath, StringBuilder Kid, ref int KeyLength);
        DRM_Result GetKID(string ProtectedFilePath, StringBuilder Kid, StringBuilder RootKid, ref int KeyLength);
        /// <summary>
        /// The StringBuilder needs enough capacity, with the length passed by reference. As noted
        /// for E_BUFFER_OVERFLOW, querying the required length also returns that code.
        /// </summary>
        DRM_Result GetLicenseAcquisitionURL(string ProtectedFilePath, StringBuilder LAUrl, ref int UrlLength);
        DRM_Result GetContentDistributor(string ProtectedFilePath, StringBuilder ContentDistributor, ref int DistributorNameLength);
        DRM_Result GetRightsOnLicense(string Kid, StringBuilder RightsInfo, ref int InfoTextLength);
        DRM_Result GetRightsOnLicense(string FilePath, out LicenseRights LicRights);
        DRM_Result GetRightsOnLicense_Ex(string Kid, out LicenseRights LicRights);
    }

    [Serializable]
    [StructLayout(LayoutKind.Sequential), ComVisible(true)]
    [Guid("113C9535-C31A-4ef2-A1C4-4AEF0CFF2A23")]
    public struct LicenseRights
    {
        /// <summary>
        /// UnmanagedType.Bool marshals as a 4-byte Win32 BOOL, not a 1-byte bool, so the native
        /// struct must use BOOL here.
        /// </summary>
        [MarshalAs(UnmanagedType.Bool)]
        public bool IsLicenseAcquired;
        [MarshalAs(UnmanagedType.Bool)]
        public bool IsPlayAllowed;
        [MarshalAs(UnmanagedType.Bool)]
        public bool IsCopyAllowed;
        public double PlayBeginDateTime;
        public double PlayEndDateTime;
        public double CopyBeginDateTime;
        public double CopyEndDateTime;
        public int PlayCount;
        public int CopyCount;
    };

    /// <summary>
    /// Values are sent as integers inside MetadataItem, so new members go only at the end.
    /// </summary>
    [ComVisible(true)]
    [Guid("9BC71BCF-8785-410e-A26E-C0FA674ABE16")]
    public enum MetadataEnum
    {
        Unknown,
        Bitrate,
        Duration,
        Title,
        SubTitle,
        Description,
        ParentalRating,
        Artist,
        Album,
        Genre,
        Track,
        H264,
        FrameWidth,
        FrameHeight,
        VideoStreams,
        AudioStreams,
        FPS,
        AlbumArtist,
        Year,
        GracenoteFileID,
        GracenoteExtendedData
    }

	/// <summary>
	/// Members follow the order of the ID3v2 attached-picture type codes 0 to 20, so each value
	/// equals its ID3 code. Do not reorder, insert or remove members.
	/// </summary>
	[ComVisible(true)]
	[Guid("D0F07B1D-2590-4903-BEA7-ADD4B09D16D5")]
    public enum PictureTypeEnum
    {
        /// <summary>
        /// Other
        /// </summary>
        Other,

        /// <summary>
        /// 32x32 pixels 'file icon' (PNG only)"
        /// </summary>
        Png32x32Icon,

        /// <summary>
        /// Other file icon
        /// </summary>
        FileIcon,

        /// <summary>
        /// Cover (front)
        /// </summary>
        FrontCover,

        /// <summary>
        /// Cover (back)
        /// </summary>
        BackCover,

        /// <summary>
        /// Leaflet page
        /// </summary>
        LeafletPage,

        /// <summary>
        /// Media (e.g. label side of CD)
        /// </summary>
        CDLabel,

        /// <summary>
        /// Lead artist/lead performer/soloist
        /// </summary>
        LeadArtist,

        /// <summary>
        /// Artist/performer
        /// </summary>
        Artist,

        /// <summary>
        /// Conductor
        /// </summary>
        Conductor,

        /// <summary>
        /// Orchestra/band
        /// </summary>
        Orchestra,

        /// <summary>
        /// Composer
        /// </summary>
        Composer,

        /// <summary>
        /// Lyricist/text writer
        /// </summary>
        Lyricist,

        /// <summary>
        /// Recording Location
        /// </summary>
        RecordingLocation,

        /// <summary>
        /// During recording
        /// </summary>
        DuringRecording,

        /// <summary>
        /// During performance
        /// </summary>
        DuringPerformance,

        /// <summary>
        /// Movie/video screen capture
        /// </summary>
        MovieStill,

        /// <summary>
        /// A bright colored fish
        /// </summary>
        ABrightColoredFish,

        /// <summary>
        /// Illustration
        /// </summary>
        Illustration,

        /// <summary>
        /// Band/artist logotype
        /// </summary>
        BandLogo,

        /// <summary>
        /// Publisher/Studio logotype
        /// </summary>
        PublisherLogo
    }
}
