/*
 * Exposes a native material object to .NET. Each method forwards its arguments through
 * TV_GlobalsPINVOKE to the native material that swigCPtr references, rethrows any exception the
 * native layer left pending, and returns either the native status as OdTvResult or the fetched
 * value. Colors travel as OdTvMaterialColor and textures as OdTvMaterialMap, both passed by their
 * native handles. The object must stay undisposed while its methods are called, because Dispose
 * zeroes the handle that every call passes on. Lifetime follows the ownership flag shared with the
 * base class: Dispose, whether called directly or from the finalizer, deletes the native material
 * only while that flag is set.
 */
namespace Teigha.Visualize {

using System;
using System.Runtime.InteropServices;

public class OdTvMaterial : OdTvHandledIObject {
  /// <summary>
  /// Handle to the native material as this class sees it. The base class gets the upcast pointer
  /// instead, so the two values can differ. The HandleRef keeps this wrapper reachable for the
  /// length of each native call.
  /// </summary>
  private HandleRef swigCPtr;
  /// <summary>
  /// Per-instance lock used only by Dispose. If the finalizer and an explicit Dispose race on the
  /// same object, the native material is deleted at most once.
  /// </summary>
  private object locker = new Object();

  /// <summary>
  /// Wraps an existing native pointer, and cMemoryOwn decides whether Dispose deletes it. The base
  /// constructor receives the pointer converted by OdTvMaterial_SWIGUpcast, while swigCPtr keeps
  /// the original for this class's own calls.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public OdTvMaterial(IntPtr cPtr, bool cMemoryOwn) : base(TV_GlobalsPINVOKE.OdTvMaterial_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Gives the raw handle for passing a material to native calls. A null wrapper maps to a zero
  /// handle, so native code receives a null pointer and nothing throws here.
  /// </summary>
  [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
  public static HandleRef getCPtr(OdTvMaterial obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  /// <summary>
  /// Runs only if Dispose was never called, because Dispose suppresses finalization. It then
  /// releases the native material on the finalizer thread.
  /// </summary>
  ~OdTvMaterial() {
    Dispose();
  }

  public override void Dispose() {
    // A zero handle means the object was already released or never set. Repeated Dispose calls
    // then skip straight to SuppressFinalize and the base Dispose.
    if (swigCPtr.Handle != IntPtr.Zero) {
      if (swigCMemOwn) {
        lock(locker) {
          // Checked again under the lock, because another thread may have released the object
          // between the outer test and taking the lock.
          if (swigCPtr.Handle != IntPtr.Zero && swigCMemOwn) {
            // The flag is cleared before the delete call, so no later Dispose can reach the delete
            // for this pointer again.
            swigCMemOwn = false;
            TV_GlobalsPINVOKE.delete_OdTvMaterial(swigCPtr);
          }
        }
        swigCMemOwn = false;
      }
      // Reset even for non-owning wrappers, so after Dispose every method passes a zero handle to
      // native code.
      swigCPtr = new HandleRef(null, IntPtr.Zero);
    }
    GC.SuppressFinalize(this);
    // Lets the base class release what it holds for the upcast pointer. It runs even when this
    // class had nothing to delete.
    base.Dispose();
  }

  /// <summary>
  /// Setters return the native status as OdTvResult rather than throwing, so a failed set is
  /// visible only to callers that check the result. An exception arises only when the native layer
  /// leaves one pending.
  /// </summary>
  public virtual OdTvResult setName(string sName) {
    int retval = TV_GlobalsPINVOKE.OdTvMaterial_setName(swigCPtr, sName);
    // Any exception recorded during the native call is rethrown here, before the result is used.
    // The same check follows every native call in these classes.
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)retval;
  }

  /// <summary>
  /// Most getters come as a pair of overloads. This one writes the native status into rc, which is
  /// passed by reference, so its incoming value may be replaced. The parameterless overload returns
  /// only the value and gives the caller no status to inspect.
  /// </summary>
  public virtual string getName(ref OdTvResult rc) {
    string retval = TV_GlobalsPINVOKE.OdTvMaterial_getName__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return retval;
  }

  public virtual string getName() {
    string retval = TV_GlobalsPINVOKE.OdTvMaterial_getName__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return retval;
  }

  public virtual OdTvResult setDescription(string sDescription) {
    int retval = TV_GlobalsPINVOKE.OdTvMaterial_setDescription(swigCPtr, sDescription);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)retval;
  }

  public virtual string getDescription(ref OdTvResult rc) {
    string retval = TV_GlobalsPINVOKE.OdTvMaterial_getDescription__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return retval;
  }

  public virtual string getDescription() {
    string retval = TV_GlobalsPINVOKE.OdTvMaterial_getDescription__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return retval;
  }

  /// <summary>
  /// The color is passed by handle, so a null ambientColor reaches native code as a zero handle.
  /// </summary>
  public virtual OdTvResult setAmbient(OdTvMaterialColor ambientColor) {
    int retval = TV_GlobalsPINVOKE.OdTvMaterial_setAmbient(swigCPtr, OdTvMaterialColor.getCPtr(ambientColor));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)retval;
  }

  public virtual OdTvMaterialColor getAmbient(ref OdTvResult rc) {
    // The returned wrapper is created with ownership, so disposing it, or its finalizer, deletes
    // the native color it holds. It is built before the pending-exception check, so if that check
    // throws, only the finalizer reclaims it.
    OdTvMaterialColor retval = new OdTvMaterialColor(TV_GlobalsPINVOKE.OdTvMaterial_getAmbient__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return retval;
  }

  public virtual OdTvMaterialColor getAmbient() {
    OdTvMaterialColor retval = new OdTvMaterialColor(TV_GlobalsPINVOKE.OdTvMaterial_getAmbient__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return retval;
  }

  /// <summary>
  /// Color and map are set together in one call. A null argument passes a zero handle.
  /// </summary>
  public virtual OdTvResult setDiffuse(OdTvMaterialColor diffuseColor, OdTvMaterialMap diffuseMap) {
    int retval = TV_GlobalsPINVOKE.OdTvMaterial_setDiffuse(swigCPtr, OdTvMaterialColor.getCPtr(diffuseColor), OdTvMaterialMap.getCPtr(diffuseMap));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)retval;
  }

  /// <summary>
  /// Unlike the color getters above, this one fills objects the caller supplies. The caller must
  /// create diffuseColor and diffuseMap first, the native call writes into them through their
  /// handles, and only the status is returned.
  /// </summary>
  public virtual OdTvResult getDiffuse(OdTvMaterialColor diffuseColor, OdTvMaterialMap diffuseMap) {
    int retval = TV_GlobalsPINVOKE.OdTvMaterial_getDiffuse(swigCPtr, OdTvMaterialColor.getCPtr(diffuseColor), OdTvMaterialMap.getCPtr(diffuseMap));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)retval;
  }

  /// <summary>
  /// dGlossFactor is passed by value alongside the color handle. setSpecularGloss stores a gloss
  /// value through a separate native entry point.
  /// </summary>
  public virtual OdTvResult setSpecular(OdTvMaterialColor specularColor, double dGlossFactor) {
    int retval = TV_GlobalsPINVOKE.OdTvMaterial_setSpecular(swigCPtr, OdTvMaterialColor.getCPtr(specularColor), dGlossFactor);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)retval;
  }

  /// <summary>
  /// The color comes back through the caller-supplied object and the gloss through the out
  /// parameter, which the native call assigns. The return value carries only the status.
  /// </summary>
  public virtual OdTvResult getSpecular(OdTvMaterialColor specularColor, out double dGlossFactor) {
    int retval = TV_GlobalsPINVOKE.OdTvMaterial_getSpecular(swigCPtr, OdTvMaterialColor.getCPtr(specularColor), out dGlossFactor);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)retval;
  }

  public virtual OdTvResult setEmission(OdTvMaterialColor emissionColor) {
    int retval = TV_GlobalsPINVOKE.OdTvMaterial_setEmission(swigCPtr, OdTvMaterialColor.getCPtr(emissionColor));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)retval;
  }

  public virtual OdTvMaterialColor getEmission(ref OdTvResult rc) {
    OdTvMaterialColor retval = new OdTvMaterialColor(TV_GlobalsPINVOKE.OdTvMaterial_getEmission__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return retval;
  }

  public virtual OdTvMaterialColor getEmission() {
    OdTvMaterialColor retval = new OdTvMaterialColor(TV_GlobalsPINVOKE.OdTvMaterial_getEmission__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return retval;
  }

  public virtual OdTvResult setSpecularGloss(double dSpecularGloss) {
    int retval = TV_GlobalsPINVOKE.OdTvMaterial_setSpecularGloss(swigCPtr, dSpecularGloss);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)retval;
  }

  public virtual double getSpecularGloss(ref OdTvResult rc) {
    double retval = TV_GlobalsPINVOKE.OdTvMaterial_getSpecularGloss__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return retval;
  }

  public virtual double getSpecularGloss() {
    double retval = TV_GlobalsPINVOKE.OdTvMaterial_getSpecularGloss__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return retval;
  }

  /// <summary>
  /// Sets the opacity together with an opacity map. The single-argument overload below calls a
  /// different native entry point that takes no map, so what happens to an existing map in that
  /// case is decided natively.
  /// </summary>
  public virtual OdTvResult setOpacity(double dOpacityPercentage, OdTvMaterialMap pOpacityMap) {
    int retval = TV_GlobalsPINVOKE.OdTvMaterial_setOpacity__SWIG_0(swigCPtr, dOpacityPercentage, OdTvMaterialMap.getCPtr(pOpacityMap));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)retval;
  }

  public virtual OdTvResult setOpacity(double dOpacityPercentage) {
    int retval = TV_GlobalsPINVOKE.OdTvMaterial_setOpacity__SWIG_1(swigCPtr, dOpacityPercentage);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)retval;
  }

  /// <summary>
  /// Mixed output: opacityPercent is an out parameter assigned by the native call, while opacityMap
  /// must be an existing object that is filled through its handle.
  /// </summary>
  public virtual OdTvResult getOpacity(out double opacityPercent, OdTvMaterialMap opacityMap) {
    int retval = TV_GlobalsPINVOKE.OdTvMaterial_getOpacity(swigCPtr, out opacityPercent, OdTvMaterialMap.getCPtr(opacityMap));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)retval;
  }

  public virtual OdTvResult setBump(OdTvMaterialMap bumpMap) {
    int retval = TV_GlobalsPINVOKE.OdTvMaterial_setBump(swigCPtr, OdTvMaterialMap.getCPtr(bumpMap));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)retval;
  }

  /// <summary>
  /// As with getDiffuse, the result lands in the caller's bumpMap object and only the status is
  /// returned.
  /// </summary>
  public virtual OdTvResult getBump(OdTvMaterialMap bumpMap) {
    int retval = TV_GlobalsPINVOKE.OdTvMaterial_getBump(swigCPtr, OdTvMaterialMap.getCPtr(bumpMap));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)retval;
  }

  /// <summary>
  /// The secondary color setters and getters follow the same pattern as the primary ones, each
  /// through its own native entry point.
  /// </summary>
  public virtual OdTvResult setSecondaryAmbient(OdTvMaterialColor ambientColor) {
    int retval = TV_GlobalsPINVOKE.OdTvMaterial_setSecondaryAmbient(swigCPtr, OdTvMaterialColor.getCPtr(ambientColor));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)retval;
  }

  public virtual OdTvMaterialColor getSecondaryAmbient(ref OdTvResult rc) {
    OdTvMaterialColor retval = new OdTvMaterialColor(TV_GlobalsPINVOKE.OdTvMaterial_getSecondaryAmbient__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return retval;
  }

  public virtual OdTvMaterialColor getSecondaryAmbient() {
    OdTvMaterialColor retval = new OdTvMaterialColor(TV_GlobalsPINVOKE.OdTvMaterial_getSecondaryAmbient__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return retval;
  }

  public virtual OdTvResult setSecondaryDiffuse(OdTvMaterialColor diffuseColor) {
    int retval = TV_GlobalsPINVOKE.OdTvMaterial_setSecondaryDiffuse(swigCPtr, OdTvMaterialColor.getCPtr(diffuseColor));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)retval;
  }

  public virtual OdTvMaterialColor getSecondaryDiffuse(ref OdTvResult rc) {
    OdTvMaterialColor retval = new OdTvMaterialColor(TV_GlobalsPINVOKE.OdTvMaterial_getSecondaryDiffuse__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return retval;
  }

  public virtual OdTvMaterialColor getSecondaryDiffuse() {
    OdTvMaterialColor retval = new OdTvMaterialColor(TV_GlobalsPINVOKE.OdTvMaterial_getSecondaryDiffuse__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return retval;
  }

  public virtual OdTvResult setSecondarySpecular(OdTvMaterialColor specularColor) {
    int retval = TV_GlobalsPINVOKE.OdTvMaterial_setSecondarySpecular(swigCPtr, OdTvMaterialColor.getCPtr(specularColor));
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)retval;
  }

  public virtual OdTvMaterialColor getSecondarySpecular(ref OdTvResult rc) {
    OdTvMaterialColor retval = new OdTvMaterialColor(TV_GlobalsPINVOKE.OdTvMaterial_getSecondarySpecular__SWIG_0(swigCPtr, ref rc), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return retval;
  }

  public virtual OdTvMaterialColor getSecondarySpecular() {
    OdTvMaterialColor retval = new OdTvMaterialColor(TV_GlobalsPINVOKE.OdTvMaterial_getSecondarySpecular__SWIG_1(swigCPtr), true);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return retval;
  }

  /// <summary>
  /// Takes a plain percentage with no map, unlike setOpacity. The getters below return the value
  /// directly rather than through an out parameter.
  /// </summary>
  public virtual OdTvResult setSecondaryOpacity(double opacityPercentage) {
    int retval = TV_GlobalsPINVOKE.OdTvMaterial_setSecondaryOpacity(swigCPtr, opacityPercentage);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)retval;
  }

  public virtual double getSecondaryOpacity(ref OdTvResult rc) {
    double retval = TV_GlobalsPINVOKE.OdTvMaterial_getSecondaryOpacity__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return retval;
  }

  public virtual double getSecondaryOpacity() {
    double retval = TV_GlobalsPINVOKE.OdTvMaterial_getSecondaryOpacity__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return retval;
  }

  public virtual OdTvResult setSupportNonTextureMode(bool bNonTextureMode) {
    int retval = TV_GlobalsPINVOKE.OdTvMaterial_setSupportNonTextureMode(swigCPtr, bNonTextureMode);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)retval;
  }

  public virtual bool getSupportNonTextureMode(ref OdTvResult rc) {
    bool retval = TV_GlobalsPINVOKE.OdTvMaterial_getSupportNonTextureMode__SWIG_0(swigCPtr, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return retval;
  }

  public virtual bool getSupportNonTextureMode() {
    bool retval = TV_GlobalsPINVOKE.OdTvMaterial_getSupportNonTextureMode__SWIG_1(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return retval;
  }

  /// <summary>
  /// The two-argument form sets both effects. The one-argument form uses a different native entry
  /// point, so the second effect's value in that case is chosen natively.
  /// </summary>
  public virtual OdTvResult setShadowsOpacityEffect(double dShadowsOpacityEffect, double dNonShadowLightsMergeEffect) {
    int retval = TV_GlobalsPINVOKE.OdTvMaterial_setShadowsOpacityEffect__SWIG_0(swigCPtr, dShadowsOpacityEffect, dNonShadowLightsMergeEffect);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)retval;
  }

  public virtual OdTvResult setShadowsOpacityEffect(double dShadowsOpacityEffect) {
    int retval = TV_GlobalsPINVOKE.OdTvMaterial_setShadowsOpacityEffect__SWIG_1(swigCPtr, dShadowsOpacityEffect);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)retval;
  }

  public virtual double getShadowsOpacityEffect(double dNonShadowLightsMergeEffect, ref OdTvResult rc) {
    double retval = TV_GlobalsPINVOKE.OdTvMaterial_getShadowsOpacityEffect__SWIG_0(swigCPtr, dNonShadowLightsMergeEffect, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return retval;
  }

  public virtual double getShadowsOpacityEffect(double dNonShadowLightsMergeEffect) {
    double retval = TV_GlobalsPINVOKE.OdTvMaterial_getShadowsOpacityEffect__SWIG_1(swigCPtr, dNonShadowLightsMergeEffect);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return retval;
  }

  /// <summary>
  /// Third read form, taking no arguments and reporting no status.
  /// </summary>
  public virtual double getShadowsOpacityEffect() {
    double retval = TV_GlobalsPINVOKE.OdTvMaterial_getShadowsOpacityEffect__SWIG_2(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return retval;
  }

  /// <summary>
  /// As with setShadowsOpacityEffect, the single-argument overload below leaves dMaxSpecularFactor
  /// to native code.
  /// </summary>
  public virtual OdTvResult setUseVisualStyleSpecular(bool bUse, double dMaxSpecularFactor) {
    int retval = TV_GlobalsPINVOKE.OdTvMaterial_setUseVisualStyleSpecular__SWIG_0(swigCPtr, bUse, dMaxSpecularFactor);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)retval;
  }

  public virtual OdTvResult setUseVisualStyleSpecular(bool bUse) {
    int retval = TV_GlobalsPINVOKE.OdTvMaterial_setUseVisualStyleSpecular__SWIG_1(swigCPtr, bUse);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return (OdTvResult)retval;
  }

  public virtual bool getUseVisualStyleSpecular(double dMaxSpecularFactor, ref OdTvResult rc) {
    bool retval = TV_GlobalsPINVOKE.OdTvMaterial_getUseVisualStyleSpecular__SWIG_0(swigCPtr, dMaxSpecularFactor, ref rc);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return retval;
  }

  public virtual bool getUseVisualStyleSpecular(double dMaxSpecularFactor) {
    bool retval = TV_GlobalsPINVOKE.OdTvMaterial_getUseVisualStyleSpecular__SWIG_1(swigCPtr, dMaxSpecularFactor);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return retval;
  }

  public virtual bool getUseVisualStyleSpecular() {
    bool retval = TV_GlobalsPINVOKE.OdTvMaterial_getUseVisualStyleSpecular__SWIG_2(swigCPtr);
    if (TV_GlobalsPINVOKE.SWIGPendingException.Pending) throw TV_GlobalsPINVOKE.SWIGPendingException.Retrieve();
    return retval;
  }

}

}
