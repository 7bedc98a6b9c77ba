/*
 * A singleton factory that loads the native library matching the process bitness, resolves its
 * exported creation function, and builds COM objects through that function. The first access to
 * Instance runs the private constructor, which picks a file by pointer size, searches a fixed list
 * of folders, and loads the file with SetDllDirectory pointed at its folder. The export is then
 * kept as a delegate. Each New method passes that delegate a coclass type and an interface type,
 * whose GuidAttribute values become the class and interface ids, and wraps the returned pointer as
 * a runtime callable wrapper. Release, Cast and CastArray help callers manage and retype those
 * wrappers.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Reflection;
using System.ComponentModel;
using Microsoft.Win32;

namespace UiPath
{

    public class UiFactory
    {
        private const string DLL_SUBFOLDER_NAME = "UiPath";
        private const string DLL_FILENAME_UIPATH_X86 = "UiPath.dll";
        private const string DLL_FILENAME_UIPATH_X64 = "UiPath_x64.dll";
        private const string CREATE_COM_OBJECT_FUNCTION_NAME = "CreateCOMObject";
        /// <summary>
        /// Registry path under HKEY_CLASSES_ROOT. FindDLL reads its default value as the last
        /// folder to try.
        /// </summary>
        private const string COM_INSTALL_PATH_REGISTRY_KEY = "TypeLib\\{1F452EBA-4528-4868-920F-303361A74711}\\1.0\\HELPDIR";

        /// <summary>
        /// Matches the stdcall signature of the export: a class id, an interface id, and a pointer
        /// the export fills with the created interface.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate int DelegateCreateComObject(ref Guid refCls, ref Guid refIId, ref IntPtr pElem);
        /// <summary>
        /// Null when the library or the export was not found. Invoking it then throws inside
        /// CreateComObject, which rewraps the error.
        /// </summary>
        private DelegateCreateComObject CreateUiPathComObject;

        [DllImport("kernel32.dll", EntryPoint = "LoadLibrary")]
        private static extern IntPtr LoadLibrary(string dllToLoad);

        [DllImport("kernel32.dll", EntryPoint = "GetProcAddress")]
        private static extern IntPtr GetProcAddress(IntPtr hModule, string procedureName);

        [DllImport("kernel32.dll", EntryPoint = "SetDllDirectory")]
        private static extern bool SetDllDirectory(string pathName);

        /// <summary>
        /// LoadDLL sets this to the folder where the library was found. When it is non-empty,
        /// FindDLL returns a path under it without checking that the file exists.
        /// </summary>
        public string NativeLibrariesFolder { get; set; }

        // singleton
        private static UiFactory instance;

        static UiFactory()
        {
        }

        /// <summary>
        /// Load failures are swallowed, so Instance always returns an object. A missing library
        /// shows up only later, when a New method is called.
        /// </summary>
        private UiFactory()
        {
            try
            {
                LoadNativeLibraries();
            }
            catch(Exception)
            {}
        }

        /// <summary>
        /// Created lazily, so the library search and load happen on the first access to Instance.
        /// </summary>
        public static UiFactory Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new UiFactory();
                }

                return instance;
            }
        }


        // helpers 
   
        private IntPtr LoadDLL(string fileName)
        {
            IntPtr hLib = IntPtr.Zero;
            string customPath = FindDLL(fileName);
            if (!string.IsNullOrEmpty(customPath))
            {
                try
                {
                    NativeLibrariesFolder = Path.GetDirectoryName(customPath);
                    // SetDllDirectory adds the folder to the DLL search path, so loading by bare
                    // file name finds this copy and any dependent DLLs beside it. Passing null
                    // afterwards restores the default search order.
                    SetDllDirectory(NativeLibrariesFolder);
                    hLib = LoadLibrary(fileName);
                    SetDllDirectory(null);
                }
                catch(Exception)
                {
                }
            }

            return hLib;
        }

        /// <summary>
        /// Tries, in order: NativeLibrariesFolder, the folder of this assembly, the app base
        /// directory, its DLL_SUBFOLDER_NAME subfolder, and the registered help directory. The
        /// first file that exists wins; if none does, the result is null.
        /// </summary>
        private string FindDLL(string fileName)
        {
            // hardcoded libs folder
            if (!string.IsNullOrEmpty(NativeLibrariesFolder))
            {
                return Path.Combine(NativeLibrariesFolder, fileName);
            }

            string folder = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            // lib is in same folder with .net wrapper
            string libFile = Path.Combine(folder, fileName);
            if (File.Exists(libFile))
            {
                return libFile;
            }

            // lib is in run folder
            folder = AppDomain.CurrentDomain.BaseDirectory;
            libFile = Path.Combine(folder, fileName);
            if (File.Exists(libFile))
            {
                return libFile;
            }

            // lib is in run/UiPath folder
            folder = Path.Combine(folder, DLL_SUBFOLDER_NAME);
            libFile = Path.Combine(folder, fileName);
            if (File.Exists(libFile))
            {
                return libFile;
            }

            // lib is in COM install folder
            try
            {
                // For a missing key, OpenSubKey returns null and GetValue throws, and a null
                // folder makes Path.Combine throw. The empty catch turns both into a not-found
                // result.
                folder = Registry.ClassesRoot.OpenSubKey(COM_INSTALL_PATH_REGISTRY_KEY).GetValue("") as string;
                libFile = Path.Combine(folder, fileName);
                if (File.Exists(libFile))
                {
                    return libFile;
                }
            }
            catch
            { }

            return null;
        }

        private void LoadNativeLibraries()
        {
            IntPtr hInternalLib = IntPtr.Zero;

            // 32 bit
            if (IntPtr.Size == 4)
            {
                // IntPtr.Size is 4 only in a 32-bit process, and a process can load DLLs of its
                // own bitness only, so the choice follows the process.
                hInternalLib = LoadDLL(DLL_FILENAME_UIPATH_X86);
            }
            // 64 bit
            else
            {
                hInternalLib = LoadDLL(DLL_FILENAME_UIPATH_X64);
            }

            // Get function CreateCOMObject
            CreateUiPathComObject = GetDelegate(hInternalLib);
        }

        /// <summary>
        /// Returns null for a zero handle, a missing export, or a failed conversion, so callers see
        /// null rather than an exception.
        /// </summary>
        private DelegateCreateComObject GetDelegate(IntPtr dllHandle)
        {
            if (dllHandle == IntPtr.Zero)
            {
                return null;
            }

            IntPtr procAddress = GetProcAddress(dllHandle, CREATE_COM_OBJECT_FUNCTION_NAME);
            if (procAddress == IntPtr.Zero)
            {
                return null;
            }

            DelegateCreateComObject createComObject = null;
            try
            {
                createComObject = (DelegateCreateComObject)Marshal.GetDelegateForFunctionPointer(procAddress, typeof(DelegateCreateComObject));
            }
            catch(Exception)
            {
            }

            return createComObject;
        }

        /// <summary>
        /// Reads the GuidAttribute string of the interop type. A type without one yields
        /// Guid.Empty, because the null attribute makes id.Value throw inside the try.
        /// </summary>
        private Guid GetInteropTypeId(Type interopType)
        {
            Guid guid = Guid.Empty;
            try
            {
                GuidAttribute id = (GuidAttribute)TypeDescriptor.GetAttributes(interopType)[typeof(GuidAttribute)];
                guid = new Guid(id.Value);
            }
            catch(Exception)
            {}

            return guid;
        }

        /// <summary>
        /// For example, NewUiNode passes UiNodeClass and UiNode, so their two GuidAttribute values
        /// become the class id and interface id sent to the export.
        /// </summary>
        private Object CreateComObject(DelegateCreateComObject createComObject, Type classType, Type interfaceType)
        {
            IntPtr nativeObjPtr = IntPtr.Zero;
            Guid clsId = GetInteropTypeId(classType);
            Guid interfaceId = GetInteropTypeId(interfaceType);

            // Create Com Object
            try
            {
                // Any exception from the call, including one from a null delegate, is rethrown
                // wrapped with a message about the native libraries.
                createComObject(ref clsId, ref interfaceId, ref nativeObjPtr);
            }
            catch(Exception ex)
            {
                throw new Exception("Error loading UiPath native libraries! Please make sure you copy the latest DLLs in the same folder where your app is.", ex);
            }

            // Convert the raw native IUnknown into manageable COM object.
            Object comObj = Marshal.GetTypedObjectForIUnknown(nativeObjPtr, classType);

            // Release the native IUnknown.
            Marshal.Release(nativeObjPtr);

            // The wrapper took its own reference in GetTypedObjectForIUnknown, which is why the
            // creation reference could be released just above.
            return comObj;
        }

        // public methods

        public int Release(Object obj)
        {
            // Returns the reference count left on the wrapper after ReleaseComObject decrements
            // it.
            return Marshal.ReleaseComObject(obj);
        }

        public T Cast<T>(object obj)
        {
            // Throws if obj does not support T. The extra reference this call takes is dropped
            // after rewrapping.
            IntPtr ptr = Marshal.GetComInterfaceForObject(obj, typeof(T));
            T returnVal = (T)Marshal.GetObjectForIUnknown(ptr);
            Marshal.Release(ptr);
            return returnVal;
        }

        public T[] CastArray<T>(object[] array)
        {
            // Applies Cast<T> to each element, for example to the object[] returned by
            // IUiImage.FindAll. A null array makes Array.ConvertAll throw ArgumentNullException.
            return Array.ConvertAll(array, this.Cast<T>);
        }


        // public factory methods
        public UiNode NewUiNode()
        {
            // Every New method follows this pattern. A null result is returned as null instead of
            // being cast.
            var comObj = CreateComObject(CreateUiPathComObject, typeof(UiNodeClass), typeof(UiNode));
            if (comObj == null)
            {
                return null;
            }

            return (UiNode)comObj;
        }

        public UiRegion NewUiRegion()
        {
            var comObj = CreateComObject(CreateUiPathComObject, typeof(UiRegionClass), typeof(UiRegion));
            if(comObj == null)
            {
                return null;
            }

            return (UiRegion)comObj;
        }

        public UiImage NewUiImage()
        {
            var comObj = CreateComObject(CreateUiPathComObject, typeof(UiImageClass), typeof(UiImage));
            if (comObj == null)
            {
                return null;
            }

            return (UiImage)comObj;
        }

        public UiNodeMonitor NewUiNodeMonitor()
        {
            var comObj = CreateComObject(CreateUiPathComObject, typeof(UiNodeMonitorClass), typeof(UiNodeMonitor));
            if (comObj == null)
            {
                return null;
            }

            return (UiNodeMonitor)comObj;
        }

        public UiScrapeOptions NewUiScrapeOptions()
        {
            var comObj = CreateComObject(CreateUiPathComObject, typeof(UiScrapeOptionsClass), typeof(UiScrapeOptions));
            if (comObj == null)
            {
                return null;
            }

            return (UiScrapeOptions)comObj;
        }

        public UiBrowser NewUiBrowser()
        {
            var comObj = CreateComObject(CreateUiPathComObject, typeof(UiBrowserClass), typeof(UiBrowser));
            if (comObj == null)
            {
                return null;
            }

            return (UiBrowser)comObj;
        }

        public UiWindow NewUiWindow()
        {
            var comObj = CreateComObject(CreateUiPathComObject, typeof(UiWindowClass), typeof(UiWindow));
            if (comObj == null)
            {
                return null;
            }

            return (UiWindow)comObj;
        }

        public UiSystem NewUiSystem()
        {
            var comObj = CreateComObject(CreateUiPathComObject, typeof(UiSystemClass), typeof(UiSystem));
            if (comObj == null)
            {
                return null;
            }

            return (UiSystem)comObj;
        }
    }
}
