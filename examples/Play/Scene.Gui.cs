using UnityEngine;
using UnityEngine.UI;
using TypeItem = ButtonAnimation.TypeItem;

/// <summary>
/// GUI_Player: GUIManager with the home page, the settings, the run's HUD, pause, save-me and
/// danger screens, and the tutorial hand; the canvas panels of Scene.cs are wired to it.
/// </summary>
public static partial class Scene
{
    static partial void BuildGui()
    {
        Transform canvas = GameObject.Find("Canvas").transform;
        GameObject gui = Obj("GUI_Player");

        // Home page: coin and key totals, Play (GUIManager.Play_Btn) and a button per panel.
        GameObject home = Obj("HomePage", gui);
        AdCoVideoAdCalling video = canvas.Find("AdCoVideoAdCalling").GetComponent<AdCoVideoAdCalling>();
        Object.Destroy(video.homeCoinsLbl);
        video.homeCoinsLbl = Add<Coin_Key_Details>(home).Coin_Text; // a claimed video's coins show there
        Label(home, "Play", "Play");
        Buttons(home, TypeItem.Upgrade, TypeItem.Friend, TypeItem.Character, TypeItem.Achivement, TypeItem.Setting, TypeItem.Objective);
        GameObject notify = Label(home, "Notify", "!");
        GameObject setting = Obj("Setting_Panel", gui);
        Buttons(setting, TypeItem.Setting_SFX, TypeItem.Setting_Music, TypeItem.Setting_PlayTutorial, TypeItem.Setting_Back);
        Buttons(canvas.Find("Objectives").gameObject, TypeItem.Objective_Back);
        // The shop's back button (Shop1 shows it with a panel), and its own prompt, which is the
        // coin prompt the other panels open too.
        Shop1 shop = canvas.Find("Shop1").GetComponent<Shop1>();
        Label(shop.Back_btn, "Label", "Back");
        Add<ButtonAnimation>(shop.Back_btn, b => b.typeItem = TypeItem.Upgrade_Back).button.End_Pos_Y = -5f;
        GameObject prompt = shop.Coin_Purchase_Prompt;
        Label(prompt, "Title", "Not enough coins");

        // Leaderboard: the list's row template, and the player's row shown while signed out.
        TopRunner top = canvas.Find("TopRunner").GetComponent<TopRunner>();
        GameObject row = top.FaceBook_Panel.GetComponent<DynamicScrollView>().Row;
        Add<FacebookScoreList>(row);
        Host.Prefab(row);
        Label(top.Facebook_Not_Connected_Panel, "Title", "Sign in to Facebook to see your friends");
        Add<FacebookScoreList>(Obj("Me", top.Facebook_Not_Connected_Panel));

        // HUD, in GUIManager.Score_Prompt order. The boosts carry the saved totals too (keys for
        // the save-me, faces counted up when one is picked up).
        GameObject boosts = Obj("Boosts", gui);
        Add<Coin_Key_Details>(boosts);
        Label(boosts, "HeadStart", "Head start");
        Label(boosts, "Multiplier5X", "5X");
        GameObject icon = Obj("Coin_Icon", gui);
        icon.AddComponent<Image>();
        icon.transform.localPosition = new Vector3(200f, 380f, 0f);
        GameObject[] hud = { Label(gui, "Score", ""), Label(gui, "Coins", ""), Label(gui, "Powers", ""), Label(gui, "Deaths", ""),
            Label(gui, "Pause", "Pause"), boosts, icon };

        GameObject pause = Panel("Pause_Panel", gui, "Paused", "Resume");
        GameObject saveMe = Panel("SaveMe_Panel", gui, "Save me? (1 key)", "Save me");
        GameObject danger = Label(gui, "Danger_Screen", "Danger!");

        // Tutorial hand: its tween reports each finished segment to HandAnimation.FinishTest.
        GameObject hand = Obj("Hand", gui);
        TweenPosition tween = hand.AddComponent<TweenPosition>();
        tween.eventReceiver = gui;
        tween.callWhenFinished = "FinishTest";
        GameObject circle = Obj("HandCircle", gui);
        circle.AddComponent<MeshRenderer>();
        GameObject tutoText = Label(gui, "Tutorial_Text", "Swipe as the hand shows");
        Add<HandAnimation>(gui);

        Add<GUIManager>(gui, g =>
        {
            g.HomePage = home;
            g.Story = canvas.Find("Story").gameObject;
            g.Convas = canvas.gameObject;
            g.Shop = shop.gameObject;
            g.Friend_Panel = top.gameObject;
            g.Achivement_Panel = canvas.Find("Achivements").gameObject;
            g.Setting_Panel = setting;
            g.Objective_Panel = canvas.Find("Objectives").gameObject;
            g.Pause_Panel = pause;
            g.SaveMe_Panel = saveMe;
            g.Danger_Screen = danger;
            g.Coin_Purchase_Prompt1 = prompt;
            g.Notify = notify;
            g.Hand = hand;
            g.HandCircle = circle;
            g.Tutorial_Text = tutoText;
            g.Score_Prompt = hud;
        });
        // GUIManager.Start opens the story or the home page.
        foreach (GameObject go in new[] { home, notify, setting, pause, saveMe, danger, hand, circle, tutoText, prompt })
        {
            go.SetActive(false);
        }
        foreach (GameObject go in hud)
        {
            go.SetActive(false);
        }
    }

    // Buttons with their press animation, each named after the TypeItem it performs.
    static void Buttons(GameObject parent, params TypeItem[] items)
    {
        foreach (TypeItem item in items)
        {
            GameObject button = Obj(item + "_Btn", parent);
            Label(button, "Label", item.ToString().Replace('_', ' '));
            Add<ButtonAnimation>(button, b => b.typeItem = item).button.End_Pos_Y = -5f; // pressed, the image sinks 5 px
        }
    }
}
