/*
 * Pairs a source object with its parent as two untyped references that the constructor or the
 * property setters can fill, and renders both as text through a resource format string.
 */
namespace App
{
	public sealed class SourcePair
	{
		private object sourceParent;

		private object sourceObject;

		public SourcePair(object parent, object source)
		{
			SingletonHolder692.Invoke(this, parent);
			SingletonHolder24.Invoke(this, source);
		}

		public object SourceParent
		{
			get
			{
				return sourceParent;
			}
			set
			{
				sourceParent = value;
			}
		}

		public object SourceObject
		{
			get
			{
				return sourceObject;
			}
			set
			{
				sourceObject = value;
			}
		}

		public override string ToString()
		{
			// Both values are read from this instance and formatted separately, then inserted into
			// the format string fetched from resources by its numeric key.
			return SingletonHolder1404.Invoke(ResourceStrings.GetString(180780), InstanceHolder1045.Format(SingletonHolder653.Invoke(this)), InstanceHolder1045.Format(InstanceHolder098.Invoke(this)));
		}
	}
}
