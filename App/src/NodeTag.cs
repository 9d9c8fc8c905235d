/*
 * Pairs a Drawing2 with an ItemRecord in settable properties. Each of the three read methods
 * passes this instance to Holder003.Resolve and forwards the call to the object it returns.
 */
namespace App;

internal sealed partial class NodeTag : IDescribable
{
	private Drawing2 drawing;

	private ItemRecord markup;

	public NodeTag(Drawing2 drawing, ItemRecord markup)
	{
		Drawing = drawing;
		Markup = markup;
	}

	public Drawing2 Drawing
	{
		get
		{
			return drawing;
		}
		set
		{
			drawing = value;
		}
	}

	public ItemRecord Markup
	{
		get
		{
			return markup;
		}
		set
		{
			markup = value;
		}
	}

	public string ReadDrawing()
	{
		return Holder003.Resolve(this).ReadDrawing();
	}

	public string ReadMarkup()
	{
		return Holder003.Resolve(this).ReadMarkup();
	}

	public string ReadSource()
	{
		return Holder003.Resolve(this).ReadSource();
	}
}
