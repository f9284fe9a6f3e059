/// <summary>
/// Shows a promotion panel for its first three ShowPanel calls and opens store pages for Game3
/// events.
/// </summary>
public class PopularizeViewPresenter : ViewPresenterMono<PopularizeViewPresenter, PopularizeView>
{
	private int showCount = 0;
	protected override void Execute(ViewEvent ve, object o)
	{
		switch (ve)
		{
			case ViewEvent.Game3:
				OpenDownLoad((int)o);
				break;
		}
	}
	private void OpenDownLoad(int index)
	{
		// The payload is a boxed int: 0 and 2 open the first page, 1 the second, and other values
		// do nothing.
		switch(index){
			case 0:
				GameManager.OpenDownload("com.example.moregame.one");
				break;
			case 1:
				GameManager.OpenDownload("com.example.moregame.two");
				break;
			case 2:
				GameManager.OpenDownload("com.example.moregame.one");
				break;
		}
	}
	public override void ShowPanel(){
		// The fourth and later calls return early, while the count keeps growing.
		showCount ++;
		if(showCount > 3)
			return;
		base.ShowPanel();
	}
}
