using UnityEngine;

/// <summary>
/// The scenes loaded by name beside GamePlay: the Shop and the Demo.
/// </summary>
public static partial class Scene
{
    // The Shop scene, loaded by Application.LoadLevel("Shop"): what StoreInApp refreshes there
    // (the two prompts' coin labels and the character shop's coin count), the character select with
    // its flames, a coin store with its billing manager, and ActionBtn, whose Play_Btn goes back
    // to GamePlay.
    public static void BuildShop()
    {
        Host.BeginScene();
        GameObject cam = Obj("Camera", null, "MainCamera");
        cam.AddComponent<Camera>();
        Add<ShopCharacter>(Obj("Shop", cam));
        GameObject canvas = Obj("Canvas");
        Add<Coin_Key_Details>(Obj("CharacterSelection_Prompt", canvas)).gameObject.SetActive(false);
        Add<Coin_Key_Details>(Obj("Char_1_OutfitSelection_Prompt", canvas)).gameObject.SetActive(false);
        Add<StoreInApp>(Obj("Store_Panel", canvas));
        Add<StoreManagerScript>(Obj("StoreManager"));
        Add<ActionBtn>(Obj("ActionBtn"));
        GameObject select = Obj("CharacterSelect");
        select.AddComponent<Animation>();
        Add<AnimationSwitcher>(select, s => { s.cam = cam.GetComponent<Camera>(); s.Ps1 = Effect("Flame_1"); s.Ps2 = Effect("Flame_2"); s.Ps3 = Effect("Flame_3"); });
        Host.EndScene();
    }

    // The Demo scene, opened with the start's `load Demo`: the demo scripts on their own objects
    // (the drag demo's cube, the loading bar, the two test players and their button).
    public static void BuildDemo()
    {
        Host.BeginScene();
        Add<EasyGesture>(Obj("EasyGesture"));
        Add<DragExample>(Obj("Cube"));
        Add<Test>(Obj("LoadingBar"));
        GameObject player = Obj("Player_Temp");
        Animation clips = player.AddComponent<Animation>();
        Clip(clips, "Scooter Run");
        Clip(clips, "Winning");
        Add<Player_Temp1>(player);
        Add<PlayerTemp>(Obj("PlayerTemp"));
        GameObject rider = Obj("Palyer_6");
        rider.AddComponent<Animation>();
        Add<Palyer_6>(rider); // its ScooterRun and ScooterJump clips go on that Animation
        Host.EndScene();
    }
}
