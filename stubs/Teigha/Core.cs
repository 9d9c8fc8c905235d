// Stand-in for the Teigha.Core managed types of the native CAD SDK that Teigha.Visualize uses:
// handle classes over objects of the stand-in's native side (TV_GlobalsPINVOKE), the wrapper
// factory helpers and the memory manager. Only the members Teigha.Visualize calls.
namespace Teigha.Core {
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Teigha.Visualize;

/// <summary>
/// A managed handle over one native object. Dispose deletes the object once when this wrapper owns
/// it, and never when it only borrows it.
/// </summary>
public class NativeHandle : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  public NativeHandle(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  public static HandleRef getCPtr(NativeHandle obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~NativeHandle() {
    Dispose();
  }

  public virtual void Dispose() {
    lock (this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          TV_GlobalsPINVOKE.Delete(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
    }
    GC.SuppressFinalize(this);
  }
}

public class OdRxObject : NativeHandle {
  public OdRxObject(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { }
  public virtual OdRxClass isA() { return null; }
  public virtual OdRxObject queryX(OdRxClass protocolClass) { return null; }
}

public class OdRxModule : OdRxObject { public OdRxModule(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdRxClass : OdRxObject { public OdRxClass(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdRxDictionary : OdRxObject { public OdRxDictionary(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdRxValueIterator : OdRxObject { public OdRxValueIterator(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdRxMemberIterator : OdRxObject { public OdRxMemberIterator(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdRxProperty : OdRxObject { public OdRxProperty(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdRxCollectionProperty : OdRxObject { public OdRxCollectionProperty(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdRxModelTreeBaseNode : OdRxObject { public OdRxModelTreeBaseNode(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdRxModelHierarchyTreeBase : OdRxObject { public OdRxModelHierarchyTreeBase(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdStreamBuf : OdRxObject { public OdStreamBuf(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdGiRasterImage : OdRxObject { public OdGiRasterImage(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdRxValue : NativeHandle { public OdRxValue(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdGePoint2d : NativeHandle { public OdGePoint2d(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdGePoint3d : NativeHandle { public OdGePoint3d(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdGeVector3d : NativeHandle { public OdGeVector3d(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdGeMatrix3d : NativeHandle { public OdGeMatrix3d(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdGeBoundBlock3d : NativeHandle { public OdGeBoundBlock3d(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdGePlane : NativeHandle { public OdGePlane(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdGeDoubleArray : NativeHandle { public OdGeDoubleArray(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdStringArray : NativeHandle { public OdStringArray(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdUInt32Array : NativeHandle { public OdUInt32Array(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdUInt8Array : NativeHandle { public OdUInt8Array(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class OdDbHostAppProgressMeter : NativeHandle { public OdDbHostAppProgressMeter(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }
public class PropertyInfo : NativeHandle { public PropertyInfo(IntPtr cPtr, bool cMemoryOwn) : base(cPtr, cMemoryOwn) { } }

public enum OdCodePageId { }
public enum HierarchyTreeObjectType { }

/// <summary>
/// Loads the SDK's modules by name; a module is loaded once and stays with the linker.
/// </summary>
public class OdRxDynamicLinker {
  private readonly Dictionary<string, OdRxModule> modules = new Dictionary<string, OdRxModule>();

  public OdRxModule loadModule(string moduleFileName) {
    lock (modules) {
      OdRxModule module;
      if (!modules.TryGetValue(moduleFileName, out module))
        modules[moduleFileName] = module = new OdRxModule(TV_GlobalsPINVOKE.New(), false);
      return module;
    }
  }
}

public static class Globals {
  private static readonly OdRxDynamicLinker linker = new OdRxDynamicLinker();

  public static OdRxDynamicLinker odrxDynamicLinker() {
    return linker;
  }
}

public static class Helpers {
  /// <summary>
  /// Wraps a native pointer in the managed class given; a null pointer gives null.
  /// </summary>
  public static T odCreateObjectInternal<T>(Type type, IntPtr cPtr, bool cMemoryOwn) {
    return (cPtr == IntPtr.Zero) ? default(T) : (T)Activator.CreateInstance(type, cPtr, cMemoryOwn);
  }

  public static OdRxObject odrxCreateObjectInternalUniversal(Type type, IntPtr cPtr, bool cMemoryOwn) {
    return odCreateObjectInternal<OdRxObject>(type, cPtr, cMemoryOwn);
  }

  /// <summary>
  /// Copies the bytes to native memory for a call that takes a fixed array.
  /// </summary>
  public static IntPtr MarshalbyteFixedArray(byte[] data) {
    if (data == null)
      return IntPtr.Zero;
    IntPtr ptr = Marshal.AllocHGlobal(data.Length);
    Marshal.Copy(data, 0, ptr, data.Length);
    return ptr;
  }

  /// <summary>
  /// Reads a native palette of 256 colours; a null pointer gives null.
  /// </summary>
  public static uint[] UnMarshalPalette(IntPtr ptr) {
    if (ptr == IntPtr.Zero)
      return null;
    int[] colors = new int[256];
    Marshal.Copy(ptr, colors, 0, colors.Length);
    return Array.ConvertAll(colors, c => (uint)c);
  }
}

public static class OdMarshalHelper {
  public static T PtrToObject<T>(IntPtr ptr) where T : NativeHandle {
    return Helpers.odCreateObjectInternal<T>(typeof(T), ptr, false);
  }

  public static IntPtr ObjectToPtr<T>(T obj) where T : NativeHandle {
    return NativeHandle.getCPtr(obj).Handle;
  }
}

/// <summary>
/// Holds the owning wrappers handed to it until the transaction ends.
/// </summary>
public class MemoryTransaction {
  private readonly List<IDisposable> objects = new List<IDisposable>();

  public void AddObject(IDisposable obj) {
    objects.Add(obj);
  }
}

public class MemoryManager {
  private static readonly MemoryManager manager = new MemoryManager();

  public static MemoryManager GetMemoryManager() {
    return manager;
  }

  /// <summary>
  /// Nothing here starts a transaction, so there is none current and wrappers stay with their
  /// callers.
  /// </summary>
  public MemoryTransaction GetCurrentTransaction() {
    return null;
  }
}
}
