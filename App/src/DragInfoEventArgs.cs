/*
 * Carries drag information as a serialized string for event handlers, readable and writable
 * through one property.
 */
using System;
namespace App{
#nullable disable
  public sealed class DragInfoEventArgs : EventArgs
  {
    private string serializedDragInfo;

    public DragInfoEventArgs()
    {
    }

    public DragInfoEventArgs(string serializedDragInfo)
    {
      // Initialization is delegated to a helper; this constructor does not assign the field
      // itself.
      SingletonHolder0323.InitDragInfo(this, serializedDragInfo);
    }

    public string SerializedDragInfo
    {
      get => this.serializedDragInfo;
      set => this.serializedDragInfo = value;
    }
  }
}
