/*
 * Starts the front end. On Start it sets the HOME state and opens itself, but until
 * GameMgr.menuBack is set, which CarsViewPresenter.ShowPanel does, ShowPanel opens the car screen
 * instead of the menu. Execute handles exit, more games, play and two fixed download identifiers.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuViewPresenter : ViewPresenterMono<MenuViewPresenter,MenuView>
{

    void Start()
    {

        GameMgr.Instance.GameState = GameState.HOME;
        ShowPanel();
    }

    public override void ShowPanel()
    {


        if (!GameMgr.Instance.menuBack)
        {
            
            CarsViewPresenter.Instance.ShowPanel();
        }
        else
        {
            base.ShowPanel();
        }
        // GameStart runs on both branches, each time ShowPanel is called.
        GameManager.GameStart();
         
    }


    protected override void Execute(ViewEvent ve, object o)
    {
        switch (ve)
        {

            case ViewEvent.Exit:
                GameManager.ExitGame();
                ShareViewPresenter.Instance.ShowPanel();
                SoundManager.Instance.PlayAudio("click");
                break;

            case ViewEvent.MoreGame:

                ShareViewPresenter.Instance.ShowPanelAndMore();
                SoundManager.Instance.PlayAudio("click");
                break;

            case ViewEvent.Next:

                CarsViewPresenter.Instance.ShowPanel();
                SoundManager.Instance.PlayAudio("menu_play");
                break;

            case ViewEvent.Game1:
                GameManager.OpenDownload("com.example.game.one");
                break;
            case ViewEvent.Game2:
                GameManager.OpenDownload("com.example.game.two");
                break;

        }

    }



}
