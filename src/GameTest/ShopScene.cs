/*
 * Runs the end-of-level scoreboard and the equipment shop as one scene, reading and writing the
 * player's slots, money and egg counts held in PlayerVariables. Show rebuilds the catalog and
 * equipped lists, recreates every animated shop part, then opens on either the scoreboard or the
 * BIRTH intro. Update advances the staged BIRTH and DIE animations by elapsed milliseconds,
 * commits scoreboard rewards once, and turns mouse, keyboard and gamepad presses into Buy, Sell,
 * Upgrade and navigation calls. Every navigation and trade method shares CurentList, choosed and
 * the listStart/listEnd window, while static flags such as starting, isExit and rdyForMap report
 * how the scene ended.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Media;
using GameTest.Core;
using GameTest.GameObject;
using GameTest.GameObject.Shop_Objects;
using GameTest.Utlities;
using GameTest.AudioPlayer;
using GameTest.GameObject.Player;
using GameTest.GameObject.Shop_Objects.animations.profiles;
using GameTest.LevelManager;

namespace GameTest
{
    /// <summary>
    /// A GameScene whose base Show and Hide bracket its visible life: Show sets up the shop, while
    /// the overridden Hide only starts the DIE animation, and base.Hide runs later from Update once
    /// that animation or a timer finishes.
    /// </summary>
    public class ShopScene : GameScene
    {
        private Level shopLevel;
        /// <summary>
        /// Raised when the scene closes toward gameplay: at the end of DIE or goingDeath without
        /// exitToMenu, or every frame while the shop is disabled. isStart reads it and Show clears
        /// it.
        /// </summary>
        public static bool starting = false;
        /// <summary>
        /// Read by Show: true opens the scene on the scoreboard, false goes straight to the shop
        /// intro. It is cleared when the map countdown ends, so the next Show skips the board
        /// unless something sets it again.
        /// </summary>
        public static bool showScoreBoard=true;
        public static bool showShopAfterScoreBoard=false;
        /// <summary>
        /// True while the scoreboard owns the screen. Draw2 then skips the additive shop effect
        /// passes and adds effectManager layers, and Update feeds the preview level no item instead
        /// of the highlighted one.
        /// </summary>
        public static bool showingBoard = false;
        /// <summary>
        /// Set when a closing animation ends with exitToMenu set, which marks a return to the menu
        /// rather than to gameplay.
        /// </summary>
        public static bool isExit = false;
        public Game1.ItemType itemType;
        /// <summary>
        /// Sprite sheets shared statically: Shop1 supplies the black source rectangle for the
        /// letterbox bars and Shop2 supplies the gamepad hint sprites.
        /// </summary>
        public static Texture2D Shop1, Shop2;
        /// <summary>
        /// Set to this instance at the start of every Draw2 call.
        /// </summary>
        public static ShopScene curentShopScene;

        /// <summary>
        /// Category tabs (weapon, shields, generator, equipted). A click on any of them switches
        /// CurentList through ActivateShop.
        /// </summary>
        private List<Button> buttonsTop = new List<Button>();
        /// <summary>
        /// Action buttons, scanned in insertion order on a click. The first active button under the
        /// cursor handles it and the scan stops, so buy and upgrade, which share one spot, are told
        /// apart only by their active flags.
        /// </summary>
        private List<Button> buttonsClick = new List<Button>();
        //Item lists
        public static List<ShopItem> CurentList;
        private List<ShopItem> itemWeapons = new List<ShopItem>();
        private List<ShopItem> itemShields = new List<ShopItem>();
        private List<ShopItem> itemGenerator = new List<ShopItem>();
        /// <summary>
        /// LoadItems rebuilds this from PlayerVariables with new ShopItem objects each time, so
        /// references taken before a LoadItems call no longer belong to this list.
        /// </summary>
        private List<ShopItem> itemEquipted = new List<ShopItem>();

        // Buying Variables
        private bool buyWeapon = true;
        /// <summary>
        /// Together with buyWeapon, these flags record which tab is open. ActivateShop clears all
        /// of them through OffAllShop and then sets one, and SwapShopLeft and SwapShopRight read
        /// them to find the neighbouring tab.
        /// </summary>
        private bool buyShields = false;
        private bool buyGenerator = false;
        private bool manageEquipted = false;
        
        GamePadState pad;

        Rectangle xbox, xboxS, xboxS2, emptyxbox;

        Rectangle back;
        /// <summary>
        /// Source rectangle of the solid black sprite used to paint the letterbox bars.
        /// </summary>
        Rectangle black = BasicLevelTexture.GetShop(BasicLevelTexture.Shop.Black);

        Button weapon, shields, generator, equipted, up, down, buy, sell, traning,start,upgrade;

        Rectangle blackBoardPos = new Rectangle(Helper.TrueResolutionFixInt(20), Helper.TrueResolutionFixInt(455)+(int)Game1.offsetY,
                                                Helper.TrueResolutionFixInt(320), Helper.TrueResolutionFixInt(95));

        Rectangle[] gradient = new Rectangle[7];

        /// <summary>
        /// Screen rectangle of the highlight board. Its Y is the scaled 75 plus offsetY on the
        /// first visible row, and it moves by space for each row step in Up, Down and mouse
        /// selection.
        /// </summary>
        Rectangle BoardPosition = new Rectangle((int)Helper.TrueResolutionFix(20), (int)Helper.TrueResolutionFix(75) + (int)Game1.offsetY, (int)Helper.TrueResolutionFix(304), (int)Helper.TrueResolutionFix(100));
        /// <summary>
        /// Hit areas of the five visible list rows; row i maps to CurentList[i + listStart].
        /// </summary>
        Rectangle[] ItemsRects = new Rectangle[5];
        /// <summary>
        /// Inclusive window of visible rows in CurentList. ActivateShop sets it to 0..4, and Up and
        /// Down only slide both ends together, so it always spans five rows.
        /// </summary>
        int listStart = 0;
        int listEnd = 4;
        /// <summary>
        /// Absolute index of the highlighted item in CurentList, not a row number inside the
        /// window.
        /// </summary>
        int choosed = 0;
        Vector2 namePos;
        Vector2 descPos;
        float space;

        Color blackColor = Color.White*0f;

        Menu menu;
        /// <summary>
        /// Scoreboard hit rectangles, filled in by the constructor and tested against mouseRect
        /// while the board is ready.
        /// </summary>
        Rectangle SCLeftButton1;
        Rectangle SCLeftButton2;
        Rectangle SCRightButton;
        Rectangle SCOnlineButton;
        Rectangle televisionRect = new Rectangle(0,0,1280,720);
        /// <summary>
        /// Small cursor hit box. Update moves its corner to the mouse position before every
        /// Intersects test.
        /// </summary>
        Rectangle mouseRect = new Rectangle(0, 0, 5, 10);

        /// <summary>
        /// Thumbstick auto-repeat accumulator in milliseconds, shared by the up and down
        /// directions.
        /// </summary>
        int stickTimer = 0;
        float rTrigerTimer = 400;
        float lTrigerTimer = 400;
        int fadeWaitTime = 250;
        int fadeInTime = 550;

        // animation variables
        Rectangle blackTop, blackBtm;
        float fadeTimer = 0;
        Texture2D videoTexture;
        Rectangle dest;
        /// <summary>
        /// Current and previous input snapshots. A press counts only when the new state is down and
        /// the old one is up, and the old copies are saved at the very end of Update, so that
        /// assignment must stay last.
        /// </summary>
        GamePadState newGamepadState, oldGamepadState;
        KeyboardState newKeyboardState,oldKeyoboardState = new KeyboardState();
        MouseState newMouseState;
        ButtonState oldState, rOldState;
        /// <summary>
        /// While true, the shop ignores its own controls and Update only checks AnyKey, which fades
        /// the menu out.
        /// </summary>
        public static bool menuShow = false;
        ShopItem item;

        /// <summary>
        /// Static door shared with Game1.allSceneBack; FalseAll copies the reference. ActivateShop
        /// checks it for null because reset runs before the first FalseAll.
        /// </summary>
        public static ShopDoor shopDoor;
        /// <summary>
        /// Not created in this file. FalseAll and the BIRTH/DIE stages use it without a null check,
        /// so it must be assigned before the first Show.
        /// </summary>
        public ShopLights lights;
        /// <summary>
        /// Animated shop parts. FalseAll replaces each with a new instance on every Show, and
        /// Update steps them all each frame.
        /// </summary>
        ShopHolders holders;
        ShopGlass glass;
        ShopPriborLeft priborLeft;
        ShopPriborRight priborRight;
        ShopPriborBack priborBack;
        ShopPriborMain priborMain;
        ShopLeft shopLeft;
        ShopTop shopTop;
        ShopRight shopRight;
        ShopXbox shopXbox;
        ShopEggs shopEggs;
        /// <summary>
        /// Scoreboard visuals. Update advances it only while showScoreBoard and showingBoard are
        /// both true.
        /// </summary>
        ScoreBoard scoreBoard;

        /// <summary>
        /// Countdowns started by the scoreboard buttons: goingBirth leads back into the shop intro,
        /// and goingDeath closes the scene the way the last DIE stage does.
        /// </summary>
        bool goingBirth, goingDeath;
        /// <summary>
        /// Read by Show: when true, FalseAll and Show make extra MakeLight calls, and Show then
        /// clears it.
        /// </summary>
        public bool DoFade;
        bool soundExit;
        /// <summary>
        /// One-shot stage flags for the timed animations. BIRTH and DIE reuse the same flags with
        /// their own meanings, so Hide and Exit clear them all before setting DIE; otherwise stages
        /// already fired during BIRTH would be skipped.
        /// </summary>
        bool DIE, BIRTH, Fade1, Lights2, Doors3, PriborsLeft, PriborsRight, PriborsMid, TurnOnMainProbor5, StartPribor, startRight;
        /// <summary>
        /// Set by Show on the scoreboard path so that the reward bookkeeping in Update runs exactly
        /// once, on the first frame the board reports ready and playing.
        /// </summary>
        bool goSave;
        /// <summary>
        /// Running threshold in milliseconds, rebuilt from zero on every frame while the BIRTH or
        /// DIE stages are checked.
        /// </summary>
        float last;
        /// <summary>
        /// goMap starts a countdown held in mapTimer (milliseconds); when the countdown drops below
        /// zero, rdyForMap is raised and the scene hides.
        /// </summary>
        public bool goMap;
        public bool rdyForMap;
        public float mapTimer;
        RenderTarget2D oldRenderTarget;
        ShopItem shopItem;
        public List<int> itemNewData;
        List<ShopItem> AllExceptEq;

        /// <summary>
        /// Milliseconds elapsed since goingBirth or goingDeath was started.
        /// </summary>
        float birthTimer = 0f;
        float deathTimer = 0f;
        /// <summary>
        /// Milliseconds elapsed since BIRTH or DIE began. It counts only while one of them is set,
        /// and Show, Hide and Exit reset it.
        /// </summary>
        float animationTime = 0f;
        /// <summary>
        /// Gates shop input. It becomes true at the last BIRTH stage and false at the first DIE
        /// stage and in Hide.
        /// </summary>
        bool clickable = false;
        bool clickableBoard = false;
        bool exitToMenu = false;
        /// <summary>
        /// Milliseconds accumulated by every Update; the scoreboard speed-up requires more than
        /// 500.
        /// </summary>
        float life = 0f;
        /// <summary>
        /// Keeps the goingDeath lights change at 1500 ms from repeating on later frames.
        /// </summary>
        bool lightsDeath = false;

        /// <summary>
        /// Builds only the layout: scoreboard hit boxes, letterbox bars, row hit areas and buttons.
        /// The item lists, animated parts and scoreboard are created later by Show, so Update and
        /// Draw2 need Show to have run first.
        /// </summary>
        public ShopScene(Game game, Texture2D shop1, Texture2D shop2)
            : base(game)
        {
            // Post effects are optional here; when present, their noise and saturation are faded
            // as the scene is built.
            if (Game1.PostEffect != null)
            {
                Game1.PostEffect.distortionNoise.Out(0.5f);
                Game1.PostEffect.noise.Out(0.5f);
                Game1.PostEffect.bloom.satFader.FadeOut(500);
            }
            // Gamepad state sampled once. Draw2 uses this snapshot, not the per-frame state, to
            // choose the gamepad hint.
            pad = GamePad.GetState(PlayerIndex.One);
            menu = new Menu();
            Shop1 = shop1;
            Shop2 = shop2;
            // These rectangles are given in 1600-wide layout coordinates. They pass through
            // FixRect1600 and are then pushed down by offsetY, the height of the top letterbox
            // bar.
            SCLeftButton1 = Helper.FixRect1600(new Rectangle(153, 421, 203, 130));
            SCLeftButton2 = Helper.FixRect1600(new Rectangle(389, 452, 158, 100));
            SCRightButton = Helper.FixRect1600(new Rectangle(1238, 404, 196, 128));
            SCOnlineButton = Helper.FixRect1600(new Rectangle(941, 64, 253, 47));
            SCLeftButton1.Y += (int)Game1.offsetY;
            SCLeftButton2.Y += (int)Game1.offsetY;
            SCRightButton.Y += (int)Game1.offsetY;
            SCOnlineButton.Y += (int)Game1.offsetY;

            // Letterbox bars above and below the play area, each offsetY tall, drawn last in
            // Draw2.
            blackTop = new Rectangle(0, 0, Game1.windowWidth, (int)Game1.offsetY);
            blackBtm = new Rectangle(0, (int)(Game1.windowHeight-Game1.offsetY), Game1.windowWidth, (int)Game1.offsetY);
            for (int i = 0; i < ItemsRects.Length; i++)
            {
                // Rows start at 152 scaled units and sit 77 apart, each 76 tall and 345 wide. With
                // Scaler1600 0.8 and offsetY 0, row 2 gets Y = (int)(121.6 + 123.2) = 244 and
                // height (int)60.8 = 60.
                ItemsRects[i] = new Rectangle(0, (int)(Game1.Scaler1600 * 152 + i * Game1.Scaler1600 * 77 + Game1.offsetY), (int)(345 * Game1.Scaler1600), (int)(76 * Game1.Scaler1600));
                
            }

            weapon = new Button(.6666f, new Vector2(335, 35), new Rectangle(407, 39, 180, 111));
            buttonsTop.Add(weapon);
            // The weapon tab starts as the open category; reset selects it again through
            // ActivateShop.
            buyWeapon = true; buyShields = false; buyGenerator = false; manageEquipted = false;
            weapon.TurnOn();
            shields = new Button(.6666f, new Vector2(500, 35), new Rectangle(615, 31, 169, 111));
            buttonsTop.Add(shields);
            generator = new Button(.6666f, new Vector2(665, 35), new Rectangle(811, 31, 169, 111));
            buttonsTop.Add(generator);
            equipted = new Button(.6666f, new Vector2(830, 35), new Rectangle(1002, 36, 181, 114));
            buttonsTop.Add(equipted);

            // Insertion order matters because the click scan stops at the first active hit.
            start = new Button(.4f, new Vector2(1165, 570), new Rectangle(1403, 666, 173, 126));
            buttonsClick.Add(start);
            traning = new Button(.4f, new Vector2(975, 570), new Rectangle(1220, 662, 139, 120));
            buttonsClick.Add(traning);
            buy = new Button(.4f, new Vector2(45, 570), new Rectangle(15, 666, 167, 140));
            buttonsClick.Add(buy);
            sell = new Button(.4f, new Vector2(250, 570), new Rectangle(242, 664, 138, 101));
            buttonsClick.Add(sell);
            // Upgrade shares the buy button's position and source area and starts inactive.
            // ActivateUpgrade and DeactivateUpgrade flip the pair, so only one of them reacts to a
            // click on that spot.
            upgrade = new Button(.4f, new Vector2(45, 570), new Rectangle(15, 666, 167, 140));
            upgrade.active = false;
            buttonsClick.Add(upgrade);
            // Scroll arrows, routed to Up and Down through ButtonAction.
            up = new Button(.275f, new Vector2(265, 35), new Rectangle(271, 61, 80, 75));
            buttonsClick.Add(up);
            down = new Button(.275f, new Vector2(265, 505), new Rectangle(272, 553, 80, 75));
            buttonsClick.Add(down);
        }

        /// <summary>
        /// Rebuilds the catalog lists from scratch, then the equipped list, then opens the weapon
        /// tab. The Clear calls are needed because LoadLvl only appends. Afterwards every catalog
        /// item whose type is equipped takes the equipped level; for example, an equipped EnergyGun
        /// at level 3 makes the EnergyGun catalog row show level 3.
        /// </summary>
        private void reset()
        {
            itemWeapons.Clear();
            itemGenerator.Clear();
            itemEquipted.Clear();
            itemShields.Clear();
            LoadLvl(PlayerVariables.currentLvl);
            LoadItems();
            // Runs before FalseAll in Show, so shopTop may still be null on the first Show; the
            // weapon branch of ActivateShop checks for that.
            ActivateShop(weapon, false);

            // AllListExceptEq holds the same ShopItem references as the catalog lists, so setting
            // lvl through it changes the catalog rows.
            GetAllItemsListExceptEquip();

            for (int i = 0; i < itemEquipted.Count; i++)
            {
                for (int j = 0; j < AllListExceptEq.Count; j++)
                {
                    if (itemEquipted[i].type == AllListExceptEq[j].type)
                        AllListExceptEq[j].lvl = itemEquipted[i].lvl;
                }
            }
        }

        /// <summary>
        /// Leaves the shop for gameplay. Hide starts the DIE animation (the scene itself hides when
        /// it ends), and the bottom pad and audio fade out. Empty slots get level-1 defaults, so
        /// weapon1, weapon2, generator, storage and armor are never None after this; the result is
        /// then saved.
        /// </summary>
        private void Start()
        {
            Hide();
            Game1.allSceneBack.monitor.StopVideo();
            Game1.allSceneBack.btmPad.PlayOut();
            AudioManager.Play("sfx_interface_shop_close_2");
            AudioManager.catDefault.SetVolume((Game1.EffectVolume / 10f) * 4);
            AudioManager.FadeAllRPC(1500, 0, true);
            
            if (PlayerVariables.weapon1 == Game1.ItemType.None)
            {
                PlayerVariables.weapon1 = Game1.ItemType.EnergyGun;
                PlayerVariables.weapon1Lvl = 1;
            }
            if (PlayerVariables.weapon2 == Game1.ItemType.None)
            {
                PlayerVariables.weapon2 = Game1.ItemType.MachineGun;
                PlayerVariables.weapon2Lvl = 1;
            }
            if (PlayerVariables.genereator == Game1.ItemType.None)
            {
                PlayerVariables.genereator = Game1.ItemType.LightGenerator;
                PlayerVariables.generatorLvl = 1;
            }
            if (PlayerVariables.storage == Game1.ItemType.None)
            {
                PlayerVariables.storage = Game1.ItemType.Storage;
                PlayerVariables.storageLvl = 1;
            }
            if (PlayerVariables.armor == Game1.ItemType.None)
            {
                PlayerVariables.armor = Game1.ItemType.Armor;
                PlayerVariables.armorLvl = 1;
            }
            // Saved after the defaults are filled in, so the stored loadout matches what gameplay
            // reads.
            SaveLoad.Save();
        }

        /// <summary>
        /// Closes the shop toward the map: Exit runs DIE with exitToMenu set, and the 5000 ms map
        /// countdown then raises rdyForMap.
        /// </summary>
        private void ExitClick()
        {
            Exit();

            goMap = true;
            mapTimer = 5000;
        }

        /// <summary>
        /// Refunds an equipped item that is being replaced: its purchase cost plus each upgrade
        /// step it took. For level 3 the loop adds upgradeCost[2] and upgradeCost[1] on top of
        /// cost, while level 1 adds no upgrade cost. The level comes from the itemEquipted entry,
        /// and the matching row of the open list then drops back to level 1.
        /// </summary>
        private void SellItem(Game1.ItemType item, int lvl)
        {
            for (int i = 0; i < itemEquipted.Count; i++)
            {
                if (itemEquipted[i].type == item)
                {
                    PlayerVariables.money += itemEquipted[i].cost;
                    for (int j = itemEquipted[i].lvl; j > 1; j--)
                    {
                        PlayerVariables.money += itemEquipted[i].upgradeCost[j - 1];
                    }
                }
            }

            // Only the open list is reset here; Buy's later UpdateLvl call sets the new item's
            // level in every list.
            for (int i = 0; i < CurentList.Count; i++)
            {
                if (CurentList[i].type == item)
                {
                    CurentList[i].lvl = 1;
                    break;
                }
            }
        }

        /// <summary>
        /// Buys the highlighted item into its slot. It needs enough gold eggs and a real item. The
        /// slot comes from globalType and, for weapons, damageType: Energy goes to weapon1, Kinetic
        /// to weapon2 and Disable to weapon3, while the energy, special, armor and matter types
        /// fill the generator, special, armor and storage slots. Money is checked before the old
        /// item's refund, so with 100 money, a cost of 120 and an old item worth 40, the purchase
        /// fails.
        /// </summary>
        private void Buy()
        {
            if (PlayerVariables.goldEggs >= CurentList[choosed].eggsNeed && CurentList[choosed].type!=Game1.ItemType.None)
            {
                // The button animation plays even when the purchase then fails for lack of money.
                shopLeft.BuyButton();
                // Stays false unless some branch fills a slot; only then is money charged and the
                // equipped list rebuilt.
                bool good = false;
                if (PlayerVariables.money >= CurentList[choosed].cost)
                {
                    if (CurentList[choosed].globalType == ShopItem.GlobalItemType.weapon)
                    {
                        if (CurentList[choosed].damageType == Game1.DamageType.Energy)
                        {
                            // The current occupant is refunded before it is overwritten.
                            if (PlayerVariables.weapon1 != Game1.ItemType.None)
                                SellItem(PlayerVariables.weapon1, PlayerVariables.weapon1Lvl);
                            good = true;
                            PlayerVariables.weapon1 = CurentList[choosed].type;
                            PlayerVariables.weapon1Lvl = 1;
                        }
                        else if (CurentList[choosed].damageType == Game1.DamageType.Kinetic)
                        {
                            if (PlayerVariables.weapon2 != Game1.ItemType.None)
                                SellItem(PlayerVariables.weapon2, PlayerVariables.weapon2Lvl);
                            good = true;
                            PlayerVariables.weapon2 = CurentList[choosed].type;
                            PlayerVariables.weapon2Lvl = 1;
                        }
                        else if (CurentList[choosed].damageType == Game1.DamageType.Disable)
                        {
                            if (PlayerVariables.weapon3 == Game1.ItemType.None)
                            {
                                PlayerVariables.weapon3 = CurentList[choosed].type;
                                PlayerVariables.weapon3Lvl = 1;
                            }
                            else
                                SellItem(PlayerVariables.weapon3, PlayerVariables.weapon3Lvl);
                            good = true;
                            PlayerVariables.weapon3 = CurentList[choosed].type;
                            PlayerVariables.weapon3Lvl = 1;
                        }
                        if (CurentList[choosed].globalType == ShopItem.GlobalItemType.special)
                        {
                            if (PlayerVariables.weapon4 != Game1.ItemType.None)
                                SellItem(PlayerVariables.weapon4, PlayerVariables.weapon4Lvl);
                            good = true;
                            PlayerVariables.weapon4 = CurentList[choosed].type;
                            PlayerVariables.weapon4Lvl = 1;
                        }
                    }
                }
                // Each non-weapon category repeats the money check and the refund-then-replace
                // pattern for its own slot.
                if (CurentList[choosed].globalType == ShopItem.GlobalItemType.energy)
                    if (PlayerVariables.money >= CurentList[choosed].cost)
                    {
                        if (PlayerVariables.genereator != Game1.ItemType.None)
                            SellItem(PlayerVariables.genereator, PlayerVariables.generatorLvl);
                        PlayerVariables.genereator = CurentList[choosed].type;
                        PlayerVariables.generatorLvl = 1;
                        good = true;
                    }

                if (CurentList[choosed].globalType == ShopItem.GlobalItemType.special)
                    if (PlayerVariables.money >= CurentList[choosed].cost)
                    {
                        if (PlayerVariables.special != Game1.ItemType.None)
                            SellItem(PlayerVariables.special, PlayerVariables.specialLvl);
                        PlayerVariables.special = CurentList[choosed].type;
                        PlayerVariables.specialLvl = 1;
                        good = true;
                    }

                if (CurentList[choosed].globalType == ShopItem.GlobalItemType.armor)
                    if (PlayerVariables.money >= CurentList[choosed].cost)
                    {
                        if (PlayerVariables.armor != Game1.ItemType.None)
                            SellItem(PlayerVariables.armor, PlayerVariables.armorLvl);
                        PlayerVariables.armor = CurentList[choosed].type;
                        PlayerVariables.armorLvl = 1;
                        good = true;
                    }
                if (CurentList[choosed].globalType == ShopItem.GlobalItemType.matter)
                    if (PlayerVariables.money >= CurentList[choosed].cost)
                    {
                        if (PlayerVariables.storage != Game1.ItemType.None)
                            SellItem(PlayerVariables.storage, PlayerVariables.storageLvl);
                        PlayerVariables.storage = CurentList[choosed].type;
                        PlayerVariables.storageLvl = 1;
                        good = true;
                    }

                // Charged once here, after the refund of the replaced item has already been added
                // to the balance.
                if (good)
                {
                    AudioManager.Play("sfx_interface_shop_buy");
                    PlayerVariables.money -= CurentList[choosed].cost;
                    CurentList[choosed].lvl = 1;
                    UpdateLvl(CurentList[choosed].type, CurentList[choosed].lvl);
                    // Rebuilds itemEquipted so CheckEquip sees the new item; then the buy button
                    // gives way to upgrade.
                    LoadItems();
                    buy.active = false;
                    upgrade.active = true;
                }
            }
        }

        private void ComplitlySellCurent()
        {

        }

        /// <summary>
        /// Sells or downgrades the highlighted item, but only if its type is equipped. At level 1
        /// the full cost comes back and every slot holding that type is emptied. Above level 1, one
        /// upgrade step is refunded through GetUpgradeSellCost, and both the slot level and the row
        /// level drop by one. Choose is called again at the end, equipped or not, to refresh the
        /// highlighted item.
        /// </summary>
        private void Sell()
        {
            shopLeft.SellButton();
            if (CheckEquip(CurentList[choosed].type))
            {
                if (CurentList[choosed].lvl == 1)
                {
                    PlayerVariables.money += CurentList[choosed].cost;
                    // DeleteItem sets the slots to None, and LoadItems then adds a None
                    // placeholder for each, so the emptied slot still produces an equipped row.
                    DeleteItem(CurentList[choosed].type);
                    upgrade.active = false;
                    buy.active = true;
                    AudioManager.Play("sfx_interface_shop_sell");
                }
                else if (CurentList[choosed].lvl > 1)
                {
                    PlayerVariables.money += CurentList[choosed].GetUpgradeSellCost();
                    LvlDown(CurentList[choosed].type);
                    CurentList[choosed].lvl--;
                    shopDoor.CloseOpen();
                    Fade();
                    AudioManager.Play("sfx_interface_shop_sell");
                }
                // Pushes the new level to every list holding this type before the equipped list is
                // rebuilt.
                UpdateLvl(CurentList[choosed].type, CurentList[choosed].lvl);
                LoadItems();
            }
            CurentList[choosed].Choose(this);
           
        }

        private void Weapon()
        {

        }

        private void Shields()
        {

        }

        private void Generator()
        {

        }

        private void Equipted()
        {

        }

        /// <summary>
        /// Moves the highlight one row up; nothing happens at index 0. The board moves up by space,
        /// but when the new index falls just above the window, the window scrolls and the board
        /// moves back. With listStart 2, listEnd 6 and choosed 2, choosed becomes 1, the window
        /// becomes 1..5 and the board stays on the top row. The fade flag only controls the Fade
        /// call.
        /// </summary>
        private void Up(bool fade)
        {
            if (choosed > 0)
            {
                AudioManager.Play("sfx_interface_simple_click_1");
                shopDoor.CloseOpen();
                shopLeft.ClickUp();
                if(fade) Fade();
                CurentList[choosed].UnChoose();
                choosed--;
                BoardPosition.Y -= (int)space;
                if (listStart > 0)
                {
                    if (choosed == listStart - 1)
                    {
                        listStart--;
                        listEnd--;
                        BoardPosition.Y += (int)space;
                    }
                }
                CurentList[choosed].Choose(this);
            }
        }

        /// <summary>
        /// Moves the highlight one row down. It stops at the last item, and also at an item needing
        /// more gold eggs than the player has, so locked items are a hard stop. Past listEnd the
        /// window scrolls: with listEnd 4 and choosed 4, choosed becomes 5, the window becomes 1..5
        /// and the board stays on the bottom row.
        /// </summary>
        private void Down(bool fade)
        {
            if (choosed < CurentList.Count - 1 && CurentList[choosed+1].eggsNeed<=PlayerVariables.goldEggs)
            {
                AudioManager.Play("sfx_interface_simple_click_1");
                shopDoor.CloseOpen();
                shopLeft.ClickDown();
                if(fade) Fade();
                CurentList[choosed].UnChoose();
                choosed++;
                BoardPosition.Y += (int)space;
                if (choosed > listEnd)
                {
                    if (choosed < CurentList.Count + 1)
                    {
                        listStart++;
                        listEnd++;
                        BoardPosition.Y -= (int)space;
                    }
                }
                CurentList[choosed].Choose(this);
            }
        }

        /// <summary>
        /// Raises the highlighted item one level. The cap is 7, or 5 for the Armor type. Money is
        /// checked against GetUpgradeBuyCost and gold eggs against egzUpgrade[lvl + 1], both read
        /// before lvl changes, so an item at level 3 is priced at its current level and gated by
        /// egzUpgrade[4]. LvlUp raises every slot holding the type, and UpdateLvl copies the new
        /// level into every list.
        /// </summary>
        private void Upgrade()
        {
            int maxLvl = 7;
            if (CurentList[choosed].type == Game1.ItemType.Armor)
                maxLvl = 5;
            if (CurentList[choosed].lvl < maxLvl)
            {
                shopLeft.BuyButton();
                if (PlayerVariables.money >= CurentList[choosed].GetUpgradeBuyCost())
                {

                    if (!(CurentList[choosed].egzUpgrade[CurentList[choosed].lvl + 1] > PlayerVariables.goldEggs))
                    {
                        AudioManager.Play("sfx_interface_shop_buy");
                        Fade();
                        PlayerVariables.money -= CurentList[choosed].GetUpgradeBuyCost();
                        LvlUp(CurentList[choosed].type);
                        CurentList[choosed].lvl++;
                        UpdateLvl(CurentList[choosed].type, CurentList[choosed].lvl);
                        shopDoor.CloseOpen();
                        // A weapon reaching the level-7 cap unlocks the achievement.
                        if (CurentList[choosed].globalType == ShopItem.GlobalItemType.weapon && CurentList[choosed].lvl == 7)
                        {
                            Achievements.Achive(Achievements.AchType.ACH_005_UpgradeWeaponToLvl10,false, Game1.GameDifficulty.Easy);
                        }
                    }
                }
            }
        }

        public override void Draw(GameTime gameTime)
        {
        }

        public void DrawBack()
        {
            if (videoTexture!=null)
            {
            }
        }

        /// <summary>
        /// Renders the scene and expects Game1.spriteBatch to be already begun by the caller. When
        /// the board is hidden, the additive passes end the batch and restart it, finishing in
        /// alpha blend. Draw order runs back to front: holders and back panel, eggs, top, side
        /// instruments, list, lights, item panel, menu, scoreboard, scoreboard eggs, then the
        /// letterbox bars over everything.
        /// </summary>
        public void Draw2() 
        {
            curentShopScene = this;
            bool newFrame = false;

            Logger.log(Logger.Log_Type.INFO, "ShopScene_Draw2");
            #region shop

            // The additive passes are skipped while the scoreboard is up. Blend state is fixed for
            // each Begin, so every switch needs an End and a new Begin.
            if(!showingBoard)
            {
                Game1.spriteBatch.End();
                Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);
                shopEggs.DrawEffectsAddSub();
                Game1.spriteBatch.End();
                Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
            }
            holders.Draw();
            priborBack.Draw();
            // Only during the scoreboard, an additive effect layer is drawn between the back panel
            // and the eggs.
            if(showingBoard)
            Game1.effectManager.DrawAdd0(Game1.spriteBatch);
            shopEggs.Draw();

            shopTop.Draw();

            priborLeft.Draw();
            priborRight.Draw();
            priborMain.Draw();

            // The list draws only the window listStart..listEnd and marks choosed inside it.
            shopLeft.DrawAll(listStart, listEnd, choosed);

            shopTop.DrawLight();

            shopRight.DrawAll(choosed);
            if (!showingBoard)
            {
                Game1.spriteBatch.End();
                Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.Additive);
                shopRight.DrawEffectsAdd();
                Game1.spriteBatch.End();
                Game1.spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend);
                shopRight.DrawEffectsAlpha();
            }
            if (!showingBoard)
            {
            }

            #region buttons&stuff
            //xbox buttons
            if (manageEquipted)
                Game1.spriteBatch.Draw(Shop2, xbox, emptyxbox, Color.White);

        
            // Reads the snapshot taken in the constructor, so the hint follows the pad state at
            // construction time.
            if (pad.IsConnected)
            {
                if (manageEquipted)
                {

                }
                else
                    Game1.spriteBatch.Draw(Shop2, xbox, xboxS, Color.White);
            }
            else
            {
                if (manageEquipted)
                {

                }
            }

            #endregion

            #endregion

            menu.Draw();
            shopEggs.DrawLights();
            DrawLights();

            scoreBoard.Draw();

            // With the board up, effectManager layers are drawn over the scoreboard before its
            // eggs, which keeps the eggs on top.
            if (showingBoard)
            {
                Game1.effectManager.DrawAlphaX(Game1.spriteBatch, 100);
                Game1.effectManager.DrawAdd100(Game1.spriteBatch);
                Game1.effectManager.DrawAlphaX(Game1.spriteBatch, 4);
            }
            scoreBoard.DrawEggs();
             
            #region margins

            //black top and bottom
            Game1.spriteBatch.Draw(Shop1, blackTop, black, Color.White);
            // The bars are drawn last, with the top bar just above, so anything animating into the
            // letterbox area is covered.
            Game1.spriteBatch.Draw(Shop1, blackBtm, black, Color.White);

            #endregion
        }

        public void DrawLights()
        {
        }

        private void Fade()
        {

        }

        /// <summary>
        /// Clears the animation and exit flags and replaces every animated part with a new
        /// instance, so each Show starts from a fresh state. The door is the shared one from the
        /// background scene. lights.Update receives 99999 ms, far more than any fade time used in
        /// this file, after the optional MakeLight call.
        /// </summary>
        private void FalseAll()
        {
            startRight = StartPribor = TurnOnMainProbor5 = PriborsMid = PriborsRight = PriborsLeft = BIRTH = Fade1 = Lights2 = Doors3 = DIE = goingDeath = goingBirth = false;
            shopEggs = new ShopEggs();
            shopDoor = Game1.allSceneBack.shopDoor;
            if (DoFade)
                lights.MakeLight(1f,0.001f);

            rdyForMap = goMap = false;
            lights.Update(99999);
            holders = new ShopHolders();
            glass = new ShopGlass();
            priborLeft = new ShopPriborLeft();
            priborRight = new ShopPriborRight();
            priborBack = new ShopPriborBack();
            priborMain = new ShopPriborMain();
            shopLeft = new ShopLeft();
            shopTop = new ShopTop();
            shopRight = new ShopRight();
            shopXbox = new ShopXbox();

            // A new scoreboard each time, so Show's PlayIn starts it from the beginning.
            scoreBoard=new ScoreBoard();

            isExit = false;
            exitToMenu = false;

            birthTimer = deathTimer = 0f;
        }

       
        /// <summary>
        /// Starts the DIE animation instead of hiding at once; Update calls base.Hide at the 2500
        /// ms stage. Input stops right away because clickable is cleared here, and exitToMenu is
        /// cleared so the scene ends toward gameplay.
        /// </summary>
        public override void Hide()
        {
            startRight = StartPribor = TurnOnMainProbor5 = PriborsMid = PriborsRight = PriborsLeft = BIRTH = Fade1 = Lights2 = Doors3 = DIE = false;
            lightsDeath = false;
            animationTime = 0;
            DIE = true;
            isExit = false;
            exitToMenu = false;
            clickable = false;
        }

        /// <summary>
        /// Like Hide but sets exitToMenu, so the 2500 ms DIE stage raises isExit instead of
        /// starting. It also plays the close sound and saves at once. clickable stays as it is
        /// until the first DIE stage clears it.
        /// </summary>
        public void Exit()
        {
            startRight = StartPribor = TurnOnMainProbor5 = PriborsMid = PriborsRight = PriborsLeft = BIRTH = Fade1 = Lights2 = Doors3 = DIE = false;
            animationTime = 0;
            DIE = true;
            isExit = false;
            exitToMenu = true;
            AudioManager.Play("sfx_interface_shop_close_2");
            SaveLoad.Save();
        }

        /// <summary>
        /// Enters the scene. It clears the checkpoint and folds levels of 1000 and above back by
        /// 1000 (1003 becomes 3). When the shop is enabled, it sets the default sound to 15% of the
        /// level used elsewhere. It then rebuilds the lists and parts and opens on either the BIRTH
        /// intro or the scoreboard. FalseAll must come before that branch, because it creates the
        /// scoreboard played there.
        /// </summary>
        public override void Show()
        {
            PlayerVariables.CheckPoint = 0;
            if (PlayerVariables.currentLvl >= 1000)
                PlayerVariables.currentLvl -= 1000;
            soundExit = false;
            if(Game1.EnableShop)
            AudioManager.catDefault.SetVolume((Game1.EffectVolume / 10f) * 4 * 0.15f);
            ShopItem.SetDigits();
            Game1.PostEffect.Reset();
            
            AudioManager.SmallInit();
            reset();
            FalseAll();
            animationTime = 0;

            // Without a board the intro starts now. With one, the intro waits for goingBirth from
            // the scoreboard's back-to-shop button, and goSave arms the one-time reward commit.
            if (!showScoreBoard)
            {
                BIRTH = true;
                AudioManager.Play("sfx_interface_shop_open");
            }
            else
            {
                showingBoard = true;
                scoreBoard.PlayIn();

                Achievements.LevelEnd();
                goSave = true;
            }
            starting = false;

            if (DoFade) lights.MakeLight(0.6f, 1250);
            DoFade = false;
           
            base.Show();
        }

        float miliseconds;

        /// <summary>
        /// Per-frame driver, in this order: item timers, map countdown, board timers, BIRTH/DIE
        /// stages, the disabled-shop shortcut, menu, preview level, then input. Animation time
        /// comes from Game1.ELASPEDMILISECONDS, while the menu, buttons and stick repeat use
        /// gameTime.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            miliseconds = Game1.ELASPEDMILISECONDS;
            for (int i = 0; i < CurentList.Count; i++)
            {
                CurentList[i].Update(miliseconds);
            }

            #region updateAnimation

            #region mapTimer
            // ExitClick and Escape set 5000 ms and the scoreboard's right button sets 2000 ms. On
            // expiry the board flags are cleared, so the next Show opens directly on the shop.
            if(goMap)
            {
                mapTimer -= miliseconds;
                if(mapTimer<0)
                {
                    mapTimer = 0;
                    goMap = false;
                    rdyForMap = true;
                    showingBoard = false;
                    showScoreBoard = false;
                    base.Hide();
                }
            }
            #endregion mapTimer

            #region birthDeath
            // Back-to-shop path from the scoreboard: BIRTH is raised on the first frame with
            // positive time, and after 2000 ms the board is treated as gone.
            if (goingBirth)
            {
                birthTimer += miliseconds;
                if (birthTimer > 0)
                {
                    if (!BIRTH)
                    {
                        BIRTH = true;
                    }
                }
                if (birthTimer > 2000)
                {
                    birthTimer = 0;
                    goingBirth = false;
                    showingBoard = false;
                }
            }
            // Scoreboard-to-gameplay path: the lights change at 1500 ms, and at 2000 ms the scene
            // finishes the way the last DIE stage does, without running the DIE animation.
            if (goingDeath)
            {
                deathTimer += miliseconds;
                if (deathTimer > 1500 && !lightsDeath)
                {
                    lights.MakeLight(1f, 500f);
                    lightsDeath = true;
                }
                if (deathTimer > 2000)
                {
                    ActivateShop(weapon, false);
                    startRight = true;
                    base.Hide();
                    //EXIT TO LEVEL\\
                    if (!exitToMenu)
                        starting = true;
                    else
                    {
                        isExit = true;
                    }
                    deathTimer = 0;
                    goingDeath = false;
                    showingBoard = false;
                }
            }
            #endregion birthDeath

            #region anim
            if (BIRTH || DIE)
                animationTime += miliseconds;

            life += miliseconds;

            shopDoor.Update(miliseconds);
            holders.Update(miliseconds);
            glass.Update(miliseconds);
            priborLeft.Update(miliseconds);
            priborRight.Update(miliseconds);
            priborBack.Update(miliseconds);
            priborMain.Update(miliseconds);
            shopLeft.Update(miliseconds);
            shopTop.Update(miliseconds);
            shopRight.Update(miliseconds);
            shopEggs.Update(miliseconds);

            if (showScoreBoard && showingBoard)
            {
                scoreBoard.Update(miliseconds);
            }

            #region BIRTH
            // Each intro stage fires once, as animationTime passes cumulative thresholds: 150
            // door, 400 lights and glass, 450 left side, 650 middle, 800 right side and eggs, 1000
            // instruments start, 1200 second start, 1300 input enabled. Inserting a stage means
            // adding to last, which shifts every later stage.
            if (BIRTH)
            {
                last = 0;
                last += 150;
                if (animationTime > last && !Doors3)
                {
                    shopDoor.PlayIn();
                    Doors3 = true;
                    lights.MakeLight(0f,500f);
                    Game1.PostEffect.bloom.BloomFadeInFadeOut( 0.3f, 10f, 0.2f, 1f);
                }
                last += 250;
                if (animationTime > last && !Lights2)
                {
                    lights.MakeLight(0.35f,1000f);
                    glass.PlayIn();
                    Lights2 = true;
                }
                last += 50;
                if (animationTime > last && !PriborsLeft)
                {
                    PriborsLeft = true;
                    priborLeft.PlayIn();
                    shopLeft.PlayIn();
                    holders.PlayIn();
                }
                last += 200;
                if (animationTime > last && !PriborsMid)
                {
                    PriborsMid = true;
                    priborMain.PlayIn();
                    priborBack.PlayIn();
                    shopTop.PlayIn();
                }
                last += 150;
                if (animationTime > last && !PriborsRight)
                {
                    PriborsRight = true;
                    priborRight.PlayIn();
                    shopRight.PlayIn();
                    shopEggs.PlayIn();
                }
                last += 200;
                if (animationTime > last && !TurnOnMainProbor5)
                {
                    TurnOnMainProbor5 = true;
                    priborMain.Start();
                    priborRight.Start();
                    shopLeft.Start();
                    shopRight.Start();
                    lights.MakeLight(0,2000f);
                    shopDoor.Start();
                }
                last += 200;
                if (animationTime > last && !StartPribor)
                {
                    StartPribor = true;
                    priborMain.Start2();
                    shopTop.Start();
                    shopEggs.TurnOn();
                }
                last += 100;
                if (animationTime > last && !startRight)
                {
                    startRight = true;
                    priborMain.Start3();
                    // Input opens only at this final stage, so clicks during the intro are
                    // ignored.
                    clickable = true;
                    shopTop.Select(0, 1000);
                }
            }
            #endregion BIRTH

            #region DIE
            // Outro stages: 0 everything off and input blocked, 300 door off and lights, 650 eggs
            // out, 850 left side, 950 main instrument, 1050 top, 1150 right side, 1350 door and
            // holders out, and 2500 the scene hides. The flags carry different stage meanings than
            // in BIRTH, which is why they are cleared before DIE starts.
            if (DIE)
            {
                last = 0;
                if (animationTime > last && !Fade1)
                {
                    shopTop.OffAll();
                    shopRight.Off();
                    priborMain.Off();
                    shopLeft.Off();

                    Fade1 = true;
                    clickable = false;
                }
                last = 300;
                if (animationTime > last && !Doors3)
                {
                    Doors3 = true;
                    lights.MakeLight(.5f,2000f);
                    priborRight.Off();
                    shopDoor.Off();
                    priborBack.PlayOut();
                    
                }
                last += 350;
                if (animationTime > last && !PriborsRight)
                {
                    PriborsRight = true;
                    shopEggs.PlayOut();
                }
                last += 200;
                if (animationTime > last && !StartPribor)
                {
                    StartPribor = true;
                    priborLeft.PlayOut();
                    shopLeft.PlayOut();
                }
                last += 100;
                if (animationTime > last && !PriborsLeft)
                {
                    PriborsLeft = true;
                    priborMain.PlayOut();
                }
                last += 100;
                if (animationTime > last && !PriborsMid)
                {
                    PriborsMid = true;
                    shopTop.PlayOut();
                }
                last += 100;
                if (animationTime > last && !TurnOnMainProbor5)
                {
                    TurnOnMainProbor5 = true;
                    
                    priborRight.PlayOut();
                    shopRight.PlayOut();
                }
                last += 200;
                if (animationTime > last && !Lights2)
                {
                    Lights2 = true;

                    shopDoor.PlayOut();
                    holders.PlayOut();
                    // Heading to the map or back to the start scene picks a dimmer light target
                    // than heading into a level.
                    if(goMap || Game1.activeScene==Game1.startScene)
                        lights.MakeLight(0.6f, 1200f);
                    else
                        lights.MakeLight(1f, 1200f);
                }

                last += 500;
                if (animationTime > last && !TurnOnMainProbor5)
                {
                    TurnOnMainProbor5 = true;
                    
                }
                // A fixed absolute time rather than another offset. With exitToMenu set, the scene
                // only reports isExit. Otherwise it sets starting and, unless the start scene is
                // active, the dark overlay starts fully opaque and fades out after a 500 ms pause.
                last = 2500;
                if (animationTime > last && !startRight)
                {
                    ActivateShop(weapon, false);
                    startRight = true;
                    showingBoard = false;
                    base.Hide();
                   
                    if (!exitToMenu)
                    {
                        starting = true;
                        if (Game1.activeScene != Game1.startScene)
                        {
                            Game1.PostEffect.allDark.Alpha = 1f;
                            Game1.PostEffect.allDark.FadeOut(2000f);
                            Game1.PostEffect.allDark.waitPause = 500f;
                        }
                    }
                    else
                    {
                        isExit = true;
                    }
                }
            }
            #endregion DIE End
            #endregion anim
            #region Quality
            // With the shop disabled, every frame reports starting and hides, so the scene passes
            // straight through.
            if (!Game1.EnableShop)
            {
                starting = true;
                base.Hide();
            }
            #endregion Quality
            #endregion updateAnimation
            #region menu
            menu.Update(gameTime.ElapsedGameTime.Milliseconds);
            #endregion menu

            // Preview level: during the board or DIE it gets no item, otherwise the highlighted
            // item at its level. shopLevel must have been created by LoadShopLevel before Update
            // runs.
            if (showingBoard || DIE)
            {
                #region UpdateLevelForInterface
                shopLevel.CurentListType = Game1.ItemType.None;
                shopLevel.CurentListLvl = 0;
                shopLevel.Update(gameTime);
                #endregion
            }
            // Also skipped while scoreBoard.ready is set, so in that state neither block updates
            // the preview.
            if (!showingBoard && !scoreBoard.ready && !DIE)
            {
                #region UpdateLevelForInterface
                shopLevel.CurentListType = CurentList[choosed].type;
                shopLevel.CurentListLvl = CurentList[choosed].lvl;
                shopLevel.Update(gameTime);
                #endregion
            }

            #region Controll
            newGamepadState = GamePad.GetState(PlayerIndex.One);
            newKeyboardState = Keyboard.GetState();
            newMouseState = Mouse.GetState();

            // Skip request: any listed key while the board is still counting raises
            // ScoreBoard.multiplayer from 1 to 150, mutes interface sounds and drops queued ones.
            // The multiplayer == 1 test makes it fire once, and life > 500 ignores presses in the
            // first 500 ms of accumulated Update time.
            if (CheckAnyKey() && showingBoard && !scoreBoard.ready && ScoreBoard.multiplayer==1 && life>500 && scoreBoard.Playing)
            {
                ScoreBoard.multiplayer = 150;
                AudioManager.catInterface.SetVolume(0f);
                AudioManager.DeleteAllDelayedSounds();
            }

            #region scoreBoard
            float dy,db,dby,dbye;
            if (showingBoard && scoreBoard.ready && scoreBoard.Playing)
            {
                mouseRect.X = Game1.mouse.X; mouseRect.Y = Game1.mouse.Y;

                // One-time reward commit. Replays pay only for eggs beyond what earlier runs paid:
                // with silverEggsTakenBonus 2 and moneyPerEgg 50, db is 100, so a bonus of 250
                // adds 150. On a first completion db is 0, so the whole bonus is paid and the
                // level's own money is added. Egg counts and the level score keep the best value,
                // the run's score is added to the total, and the level is marked done before
                // counts, achievements, unlocks and the save are refreshed.
                if (goSave)
                {
                    // Tested before isLevelDone is set below, so levels 0 and 1000 give the Slower
                    // special only on their first completion.
                    if((PlayerVariables.currentLvl==1000 || PlayerVariables.currentLvl == 0) && !LevelInterfaceManager.UILevels[Game1.globalMapScene.choosedLevel].isLevelDone)
                    {
                        PlayerVariables.special = Game1.ItemType.Slower;
                        PlayerVariables.specialLvl = 1;
                    }
                    goSave = false;
                    if (!LevelInterfaceManager.UILevels[Game1.globalMapScene.choosedLevel].isLevelDone)
                        PlayerVariables.money += (int)LevelInterfaceManager.UILevels[Game1.globalMapScene.choosedLevel].money;
                    
                    dy = LevelInterfaceManager.UILevels[Game1.globalMapScene.choosedLevel].silverEggsTakenBonus;
                    if (LevelInterfaceManager.UILevels[Game1.globalMapScene.choosedLevel].isLevelDone)
                       db = dy * ScoreBoard.moneyPerEgg;
                    else
                        db = 0;
                    if (ScoreBoard.moneyCBonus > db)
                    {
                        PlayerVariables.money += (int)(ScoreBoard.moneyCBonus - db);
                    }
                    dby = LevelInterfaceManager.UILevels[Game1.globalMapScene.choosedLevel].silverEggsTakenHidden;
                    if (LevelInterfaceManager.UILevels[Game1.globalMapScene.choosedLevel].isLevelDone)
                        dbye = dby * ScoreBoard.moneyPerEgg;
                    else
                        dbye = 0;

                    if (ScoreBoard.moneyCHidden > dbye)
                    {
                        PlayerVariables.money += (int)(ScoreBoard.moneyCHidden - dbye);
                    }

                    if (LevelInterfaceManager.UILevels[Game1.globalMapScene.choosedLevel].goldenEggsTakenBonus < ScoreBoard.bonusGoldC)
                        LevelInterfaceManager.UILevels[Game1.globalMapScene.choosedLevel].goldenEggsTakenBonus = ScoreBoard.bonusGoldC;
                    if (LevelInterfaceManager.UILevels[Game1.globalMapScene.choosedLevel].goldenEggsTakenHidden < ScoreBoard.hiddenGoldC)
                        LevelInterfaceManager.UILevels[Game1.globalMapScene.choosedLevel].goldenEggsTakenHidden = ScoreBoard.hiddenGoldC;

                    if (LevelInterfaceManager.UILevels[Game1.globalMapScene.choosedLevel].silverEggsTakenHidden < ScoreBoard.hiddenSilverC)
                         LevelInterfaceManager.UILevels[Game1.globalMapScene.choosedLevel].silverEggsTakenHidden= ScoreBoard.hiddenSilverC;

                    if (LevelInterfaceManager.UILevels[Game1.globalMapScene.choosedLevel].silverEggsTakenBonus < ScoreBoard.bonusSilverC)
                        LevelInterfaceManager.UILevels[Game1.globalMapScene.choosedLevel].silverEggsTakenBonus = ScoreBoard.bonusSilverC;

                    LevelInterfaceManager.UILevels[Game1.globalMapScene.choosedLevel].isLevelDone = true;

                    if (ScoreBoard.allScoreC > LevelInterfaceManager.UILevels[Game1.globalMapScene.choosedLevel].levelScore)
                        LevelInterfaceManager.UILevels[Game1.globalMapScene.choosedLevel].levelScore = ScoreBoard.allScoreC;

                    PlayerVariables.allGameScore += ScoreBoard.allScoreC;

                    PlayerVariables.levelGoldEgz = 0;
                    PlayerVariables.levelSilverEgz = 0;
                    LevelInterfaceManager.CalculateEggz();
                    
                    Achievements.AchiveEggs();

                    LevelInterfaceManager.CheckLevelsOpen();

                    SaveLoad.Save();
                }

                // Entered on a new left click, or on any frame while a pad is connected; each
                // inner test then checks its own mouse or button press.
                if (Game1.mouse.LeftButton == ButtonState.Pressed && oldState != ButtonState.Pressed || newGamepadState.IsConnected)
                {
                    // First left button or B. On a normal level, the first press opens its
                    // sub-buttons; on levels 0 and 1000 it leaves for gameplay at once through
                    // goingDeath. Once the sub-buttons are open, pressing it again also takes the
                    // goingDeath path.
                    if ((mouseRect.Intersects(SCLeftButton1) && Game1.mouse.LeftButton == ButtonState.Pressed && oldState != ButtonState.Pressed) || (newGamepadState.Buttons.B == ButtonState.Pressed && oldGamepadState.Buttons.B == ButtonState.Released))
                    {
                        if (!scoreBoard.left.buttonOpened && !scoreBoard.left.buttonOpening)
                        {
                            Game1.allSceneBack.btmPad.Type = ShopXbox.btmType.scoreBoardScene3Buttons;
                            AudioManager.Play("sfx_interface_simple_click_1");
                            AudioManager.catInterface.SetVolume((Game1.EffectVolume / 10f) * 4);
                            if (PlayerVariables.currentLvl != 0 && PlayerVariables.currentLvl != 1000)
                            {
                                scoreBoard.top.blocks.PlayOut();
                                scoreBoard.left.OpenButton();
                                scoreBoard.left.ClickButton1();
                                AudioManager.Play("sfx_interface_scoreboard_single_box");
                            }
                            else
                            {
                                goingDeath = true;
                                scoreBoard.ready = false;
                                scoreBoard.Playing = false;

                                scoreBoard.top.blocks.PlayOut();
                                scoreBoard.PlayOut();
                                scoreBoard.left.ClickButton1();

                                Game1.PostEffect.allDark.Start( 0.001f,false,  500f, 0f, 0f, 1f, 0.001f);
                                Game1.PostEffect.allDark.waitPause = 250f;
                                AudioManager.FadeAllRPC(1500, 0, true);
                                AudioManager.catDefault.SetVolume((Game1.EffectVolume / 10f) * 4);
                                Game1.allSceneBack.btmPad.PlayOut();
                            }
                        }
                        if (scoreBoard.left.buttonOpened)
                        {

                            goingDeath = true;
                            scoreBoard.ready = false;
                            scoreBoard.Playing = false;

                            scoreBoard.PlayOut();
                            scoreBoard.left.ClickButton1();
                            AudioManager.Play("sfx_interface_simple_click_1");
                            AudioManager.FadeAllRPC(1500, 0, true);
                            AudioManager.catInterface.SetVolume((Game1.EffectVolume / 10f) * 4);
                            AudioManager.catDefault.SetVolume((Game1.EffectVolume / 10f) * 4);
                            if (PlayerVariables.currentLvl >= 1000)
                                PlayerVariables.currentLvl -= 1000;
                        }
                    }

                    // Second left button or X, only after the sub-buttons have opened: it returns
                    // to the shop by starting goingBirth and switching the bottom pad to shop
                    // mode, with the default sound back at the shop's 15% volume.
                    if (scoreBoard.left.buttonOpened)
                        if ((mouseRect.Intersects(SCLeftButton2) && Game1.mouse.LeftButton == ButtonState.Pressed && oldState != ButtonState.Pressed) || (newGamepadState.Buttons.X == ButtonState.Pressed && oldGamepadState.Buttons.X == ButtonState.Released))
                        {
                            goingBirth = true;
                            deathTimer = -4000;
                            scoreBoard.ready = false;
                            scoreBoard.Playing =false;

                            scoreBoard.PlayOut();
                            scoreBoard.left.ClickButton2();
                            AudioManager.Play("sfx_interface_simple_click_1");
                            AudioManager.catInterface.SetVolume((Game1.EffectVolume / 10f) * 4);
                            AudioManager.catDefault.SetVolume((Game1.EffectVolume / 10f) * 4*0.15f);
                            Game1.allSceneBack.btmPad.Type = ShopXbox.btmType.shopScene;
                            if (PlayerVariables.currentLvl >= 1000)
                                PlayerVariables.currentLvl -= 1000;
                        }

                    // Right button or A plays the board out and starts the 2000 ms map countdown.
                    if ((mouseRect.Intersects(SCRightButton) && Game1.mouse.LeftButton == ButtonState.Pressed && oldState != ButtonState.Pressed) || (newGamepadState.Buttons.A == ButtonState.Pressed && oldGamepadState.Buttons.A == ButtonState.Released))
                    {
                        deathTimer = 0;
                        scoreBoard.ready = false;
                        scoreBoard.right.ClickButton();
                        scoreBoard.top.blocks.PlayOut();
                        scoreBoard.Playing = false;
                        ScoreBoard.pause = 500;
                        scoreBoard.PlayOut();
                        scoreBoard.left.ClickButton2();
                        goMap = true;
                        mapTimer = 2000;
                        AudioManager.Play("sfx_interface_simple_click_1");
                        AudioManager.catInterface.SetVolume((Game1.EffectVolume / 10f) * 4);
                    }
                }
            }
            #endregion scoreBoard
            // Shop input needs the menu closed and the intro finished; otherwise input only fades
            // the menu.
            if (!menuShow && clickable)
            {
                #region GetItem
                item = CurentList[choosed];
                #endregion GetItem

                #region keys
                // Escape or Back leaves toward the map: Exit starts DIE with exitToMenu set, and
                // after 5000 ms rdyForMap is raised.
                if(newKeyboardState.IsKeyDown(Keys.Escape) && oldKeyoboardState.IsKeyUp(Keys.Escape)||(newGamepadState.IsConnected && newGamepadState.Buttons.Back==ButtonState.Pressed && oldGamepadState.Buttons.Back==ButtonState.Released))
                {
                    goMap = true;
                    mapTimer = 5000;
                    Exit();
                }
                #region Draw Item
                // Finds the first item flagged as chosen instead of reading choosed, so itemType
                // follows ShopItem's own selection state.
                for (int i = 0; i < CurentList.Count; i++)
                {
                    if (CurentList[i].isChoosed)
                    {
                        itemType = CurentList[i].type;
                        break;
                    }
                }
                #endregion

                if (base.Enabled)
                {
                    base.Update(gameTime);
                    for (int i = 0; i < buttonsClick.Count; i++)
                        buttonsClick[i].Update(gameTime.ElapsedGameTime.Milliseconds);
                    if (newKeyboardState.IsKeyDown(Keys.Down) && !oldKeyoboardState.IsKeyDown(Keys.Down) || (newKeyboardState.IsKeyDown(Controls.DOWN) && !oldKeyoboardState.IsKeyDown(Controls.DOWN)))
                    {
                    }

                    if (newKeyboardState.IsKeyDown(Keys.Up) && !oldKeyoboardState.IsKeyDown(Keys.Up) || (newKeyboardState.IsKeyDown(Controls.UP) && !oldKeyoboardState.IsKeyDown(Controls.UP)))
                    {
                    }

                    if (newKeyboardState.IsKeyDown(Keys.Left) && !oldKeyoboardState.IsKeyDown(Keys.Left) || (newKeyboardState.IsKeyDown(Controls.LEFT) && !oldKeyoboardState.IsKeyDown(Controls.LEFT)))
                    {
                    }

                    if (newKeyboardState.IsKeyDown(Keys.Right) && !oldKeyoboardState.IsKeyDown(Keys.Right) || (newKeyboardState.IsKeyDown(Controls.RIGHT) && !oldKeyoboardState.IsKeyDown(Controls.RIGHT)))
                    {
                    }

                    // Enter or Space starts the level straight away, the same as the start button.
                    if (newKeyboardState.IsKeyDown(Keys.Enter) && !oldKeyoboardState.IsKeyDown(Keys.Enter) || (newKeyboardState.IsKeyDown(Keys.Space) && !oldKeyoboardState.IsKeyDown(Keys.Space)))
                    {
                            Start();
                    }
                    mouseRect.X = Game1.mouse.X;
                    mouseRect.Y = Game1.mouse.Y;

                    // A new left click goes first to the main instrument, then to the tabs, then
                    // to the first active action button, then to the visible rows. A row selects
                    // CurentList[i + listStart] only when its egg requirement is met. The board is
                    // placed by arithmetic rather than stepped: choosed 6 with listStart 3 puts it
                    // on row 3, at the scaled 75 plus 3 * space plus offsetY.
                    if (Game1.mouse.LeftButton == ButtonState.Pressed && oldState != ButtonState.Pressed)
                    {
                        
                        priborMain.SendMouse(mouseRect);

                        for (int i = 0; i < buttonsTop.Count; i++)
                        {
                            buttonsTop[i].Update(gameTime.ElapsedGameTime.Milliseconds);
                            if (mouseRect.Intersects(buttonsTop[i].dest))
                            {
                                TurnOffTop();
                                buttonsTop[i].TurnOn();
                                // ActivateShop resets the selection to the first item and the
                                // window to rows 0..4.
                                ActivateShop(buttonsTop[i],true);
                            }
                        }
                        for (int i = 0; i < buttonsClick.Count; i++)
                        {
                            if (mouseRect.Intersects(buttonsClick[i].dest)&&buttonsClick[i].active)
                            {
                                buttonsClick[i].Click();
                                ButtonAction(buttonsClick[i]);
                                break;
                            }
                        }
                        // Bounded by both the five row rectangles and the list length.
                        for (int i = 0; i < ItemsRects.Length && i < CurentList.Count; i++)
                            if (mouseRect.Intersects(ItemsRects[i]) && CurentList[i + listStart].eggsNeed <= PlayerVariables.goldEggs)
                            {
                                Fade();
                                CurentList[choosed].UnChoose();
                                choosed = i + listStart;
                                CurentList[choosed].Choose(this);
                                BoardPosition.Y = (int)(Helper.TrueResolutionFix(75) + ((choosed - listStart) * space)+Game1.offsetY);
                                shopDoor.CloseOpen();
                            }
                    }
                    else if (manageEquipted && Game1.mouse.RightButton == ButtonState.Pressed && rOldState != ButtonState.Pressed)
                    {
                    }
                    #region Xbox
                    // Gamepad: A upgrades an equipped item or buys it otherwise, B sells, X and Y
                    // step the radio, Start starts, the shoulders cycle tabs, and the D-pad steps
                    // one row per press.
                    if (newGamepadState.IsConnected)
                    {
                        if (newGamepadState.Buttons.A == ButtonState.Pressed && oldGamepadState.Buttons.A == ButtonState.Released)
                        {
                            if (CheckEquip(CurentList[choosed].type))
                                Upgrade();
                            else
                                Buy();
                        }

                        if (newGamepadState.Buttons.B == ButtonState.Pressed && oldGamepadState.Buttons.B == ButtonState.Released)
                            Sell();

                        if (newGamepadState.Buttons.X == ButtonState.Pressed && oldGamepadState.Buttons.X == ButtonState.Released)
                            priborMain.radio.Left();

                        if (newGamepadState.Buttons.Y == ButtonState.Pressed && oldGamepadState.Buttons.Y == ButtonState.Released)
                            priborMain.radio.Right();

                        if (newGamepadState.Buttons.Start == ButtonState.Pressed && oldGamepadState.Buttons.Start == ButtonState.Released)
                        {
                            start.Click();
                            Start();
                        }

                        if (newGamepadState.Buttons.Back == ButtonState.Pressed && oldGamepadState.Buttons.Back == ButtonState.Released)
                        {
                        }

                        if (newGamepadState.Buttons.LeftShoulder == ButtonState.Pressed && oldGamepadState.Buttons.LeftShoulder == ButtonState.Released)
                            SwapShopLeft();

                        if (newGamepadState.Buttons.RightShoulder == ButtonState.Pressed && oldGamepadState.Buttons.RightShoulder == ButtonState.Released)
                            SwapShopRight();

                        if (manageEquipted && CurentList[choosed].globalType == ShopItem.GlobalItemType.weapon)
                        {
                        }

                        if (newGamepadState.DPad.Down == ButtonState.Pressed && oldGamepadState.DPad.Down == ButtonState.Released)
                        {
                            down.Click();
                            Down(true);
                        }

                        if (newGamepadState.DPad.Up == ButtonState.Pressed && oldGamepadState.DPad.Up == ButtonState.Released)
                        {
                            up.Click();
                            Up(true);
                        }

                        // Holding either stick up or down repeats a step every 400 ms of gameTime;
                        // both directions share stickTimer.
                        if (newGamepadState.ThumbSticks.Left.Y > 0 || newGamepadState.ThumbSticks.Right.Y > 0)
                        {
                            stickTimer += gameTime.ElapsedGameTime.Milliseconds;
                            if (stickTimer > 400)
                            {
                                stickTimer = 0;
                                up.Click();
                                Up(true);
                            }

                        }

                        if (newGamepadState.ThumbSticks.Left.Y < 0 || newGamepadState.ThumbSticks.Right.Y < 0)
                        {
                            stickTimer += gameTime.ElapsedGameTime.Milliseconds;
                            if (stickTimer > 400)
                            {
                                stickTimer = 0;
                                down.Click();
                                Down(true);
                            }
                        }

                        // Centered sticks set the timer to 400, so the next tilt steps on its
                        // first frame.
                        if (newGamepadState.ThumbSticks.Right.Y == 0 && newGamepadState.ThumbSticks.Left.Y == 0)
                            stickTimer = 400;
                        #endregion
                    }
                }
                #endregion keys
            }
            else
                AnyKey();

            // Previous states are saved last. The mouse button is read straight from
            // Mouse.GetState, while the press tests above use Game1.mouse.
            oldState = Mouse.GetState().LeftButton;
            rOldState = Mouse.GetState().RightButton;

            oldGamepadState = newGamepadState;
            oldKeyoboardState = newKeyboardState;

            #endregion Controll
        }

        /// <summary>
        /// Cycles one tab left: weapon to equipted, shields to weapon, generator to shields,
        /// equipted to generator. TurnOffTop does not touch the mode flags, so the current tab can
        /// still be read here; ActivateShop then clears the flags and sets the new one.
        /// </summary>
        private void SwapShopLeft()
        {
            TurnOffTop();
            if (buyWeapon)
            {
                equipted.TurnOn();
                ActivateShop(equipted, true);
            }
            else if (buyShields)
            {
                weapon.TurnOn();
                ActivateShop(weapon, true);
            }
            else if (buyGenerator)
            {
                shields.TurnOn();
                ActivateShop(shields, true);
            }
            else if (manageEquipted)
            {
                generator.TurnOn();
                ActivateShop(generator, true);
            }
        }

      
        /// <summary>
        /// Cycles one tab right: weapon, shields, generator, equipted, then back to weapon.
        /// </summary>
        private void SwapShopRight()
        {
            TurnOffTop();
            if (buyWeapon)
            {
                shields.TurnOn();
                ActivateShop(shields, true);
            }
            else if (buyShields)
            {
                generator.TurnOn();
                ActivateShop(generator, true);
            }
            else if (buyGenerator)
            {
                equipted.TurnOn();
                ActivateShop(equipted, true);
            }
            else if (manageEquipted)
            {
                weapon.TurnOn();
                ActivateShop(weapon, true);
            }
        }

        /// <summary>
        /// Swaps weapon slot i+1 with the next slot, slot 4 wrapping to slot 1, then rebuilds the
        /// equipped list. With choose set, the highlight moves first: one row down while choosed is
        /// below 3, otherwise four steps up, which stop at index 0.
        /// </summary>
        private void swapWeaponsDown(int i,bool choose)
        {
            if (choose)
            {
                if (choosed < 3)
                    Down(false);
                else
                {
                    Up(false); Up(false); Up(false); Up(false);
                }
            }
            // i is zero-based; case n swaps weapon n with weapon n+1 and carries the levels along
            // with the types.
            switch (i+1)
            {
                case 1:
                    Game1.ItemType temp1 = PlayerVariables.weapon1;
                    int temp1Lvl = PlayerVariables.weapon1Lvl;
                    PlayerVariables.weapon1 = PlayerVariables.weapon2;
                    PlayerVariables.weapon1Lvl = PlayerVariables.weapon2Lvl;
                    PlayerVariables.weapon2 = temp1;
                    PlayerVariables.weapon2Lvl = temp1Lvl;
                    break;
                case 2:
                    Game1.ItemType temp2 = PlayerVariables.weapon2;
                    int temp2Lvl = PlayerVariables.weapon2Lvl;
                    PlayerVariables.weapon2 = PlayerVariables.weapon3;
                    PlayerVariables.weapon2Lvl = PlayerVariables.weapon3Lvl;
                    PlayerVariables.weapon3 = temp2;
                    PlayerVariables.weapon3Lvl = temp2Lvl;
                    break;
                case 3:
                    Game1.ItemType temp3 = PlayerVariables.weapon3;
                    int temp3Lvl = PlayerVariables.weapon3Lvl;
                    PlayerVariables.weapon3 = PlayerVariables.weapon4;
                    PlayerVariables.weapon3Lvl = PlayerVariables.weapon4Lvl;
                    PlayerVariables.weapon4 = temp3;
                    PlayerVariables.weapon4Lvl = temp3Lvl;
                    break;
                case 4:
                    Game1.ItemType temp4 = PlayerVariables.weapon4;
                    int temp4Lvl = PlayerVariables.weapon4Lvl;
                    PlayerVariables.weapon4 = PlayerVariables.weapon1;
                    PlayerVariables.weapon4Lvl = PlayerVariables.weapon1Lvl;
                    PlayerVariables.weapon1 = temp4;
                    PlayerVariables.weapon1Lvl = temp4Lvl;
                    break;
            }
            LoadItems();
        }

        /// <summary>
        /// Mirror of swapWeaponsDown: slot i+1 swaps with the previous slot, slot 1 wrapping to
        /// slot 4. With choose set, the highlight moves up one row, or three rows down from index
        /// 0.
        /// </summary>
        private void swapWeaponsUp(int i, bool choose)
        {
            if (choose)
            {
                if (choosed > 0)
                    Up(false);
                else
                {
                    Down(false); Down(false); Down(false);
                }
            }
            switch (i + 1)
            {
                case 1:
                    Game1.ItemType temp1 = PlayerVariables.weapon1;
                    int temp1Lvl = PlayerVariables.weapon1Lvl;
                    PlayerVariables.weapon1 = PlayerVariables.weapon4;
                    PlayerVariables.weapon1Lvl = PlayerVariables.weapon4Lvl;
                    PlayerVariables.weapon4 = temp1;
                    PlayerVariables.weapon4Lvl = temp1Lvl;
                    break;
                case 2:
                    Game1.ItemType temp2 = PlayerVariables.weapon2;
                    int temp2Lvl = PlayerVariables.weapon2Lvl;
                    PlayerVariables.weapon2 = PlayerVariables.weapon1;
                    PlayerVariables.weapon2Lvl = PlayerVariables.weapon1Lvl;
                    PlayerVariables.weapon1 = temp2;
                    PlayerVariables.weapon1Lvl = temp2Lvl;
                    break;
                case 3:
                    Game1.ItemType temp3 = PlayerVariables.weapon3;
                    int temp3Lvl = PlayerVariables.weapon3Lvl;
                    PlayerVariables.weapon3 = PlayerVariables.weapon2;
                    PlayerVariables.weapon3Lvl = PlayerVariables.weapon2Lvl;
                    PlayerVariables.weapon2 = temp3;
                    PlayerVariables.weapon2Lvl = temp3Lvl;
                    break;
                case 4:
                    Game1.ItemType temp4 = PlayerVariables.weapon4;
                    int temp4Lvl = PlayerVariables.weapon4Lvl;
                    PlayerVariables.weapon4 = PlayerVariables.weapon3;
                    PlayerVariables.weapon4Lvl = PlayerVariables.weapon3Lvl;
                    PlayerVariables.weapon3 = temp4;
                    PlayerVariables.weapon3Lvl = temp4Lvl;
                    break;
            }
            LoadItems();
        }

        private void TurnOffTop()
        {
            weapon.TurnOff();
            shields.TurnOff();
            generator.TurnOff();
            equipted.TurnOff();
        }

        /// <summary>
        /// Exposes the static starting flag as a query.
        /// </summary>
        public static bool isStart()
        {
            return starting;
        }

        /// <summary>
        /// Replaces the preview level with a new one loaded from the content file, disposing any
        /// earlier one first. The stream is disposed when the using block ends, right after the
        /// Level constructor returns.
        /// </summary>
        public void LoadShopLevel()
        {
            if (shopLevel != null)
            {
                shopLevel.Dispose();
            }
            using (Stream stream = TitleContainer.OpenStream("Content/Levels/RobotLevels/1.txt"))
            {
                shopLevel = new Level(Game.Services,
                                      stream, 1);
            }
        }

        /// <summary>
        /// Puts the tab highlight back on weapon and disposes the preview level. The field keeps
        /// the disposed reference, so LoadShopLevel must run before Update uses it again.
        /// </summary>
        public void ExitShopLevel()
        {
            TurnOffTop();
            weapon.TurnOn();
            if (shopLevel != null)
                shopLevel.Dispose();
        }

        /// <summary>
        /// Rebuilds the equipped list from PlayerVariables in a fixed order: weapon1, weapon2,
        /// special, generator, armor, storage. Empty slots still add a None row through LoadWeapon.
        /// </summary>
        private void LoadItems()
        {
            itemEquipted.Clear();
            LoadWeapon(PlayerVariables.weapon1, PlayerVariables.weapon1Lvl);
            LoadWeapon(PlayerVariables.weapon2, PlayerVariables.weapon2Lvl);
            LoadWeapon(PlayerVariables.special, PlayerVariables.specialLvl);
            LoadWeapon(PlayerVariables.genereator, PlayerVariables.generatorLvl);
            LoadWeapon(PlayerVariables.armor, PlayerVariables.armorLvl);
            LoadWeapon(PlayerVariables.storage, PlayerVariables.storageLvl);
        }

        private void LoadShields()
        {
        }

        private void LoadGenerators()
        {
        }
        /// <summary>
        /// Linear search by type over the equipped list, so it is only as current as the last
        /// LoadItems call.
        /// </summary>
        public bool CheckEquip(Game1.ItemType item)
        {
            for (int i = 0; i < itemEquipted.Count; i++)
            {
                if (itemEquipted[i].type == item)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Opens a category. It flickers the door when the lights are dim, resets the buy/upgrade
        /// buttons and mode flags, unselects the old item, resets the window to rows 0..4, points
        /// CurentList at the tab's list and selects its first item. That list must not be empty,
        /// since element 0 is selected without a check. A button that is not a tab leaves
        /// CurentList unchanged with no mode set.
        /// </summary>
        private void ActivateShop(Button b,bool playSound)
        {
            if (shopDoor != null && lights.alpha<0.5f)
                shopDoor.CloseOpen();
            Fade();
            DeactivateUpgrade();
            OffAllShop();
            // choosed still refers to the old list here; it is reset to 0 below.
            if (CurentList != null)
                CurentList[choosed].UnChoose();
            listStart = 0;
            listEnd = 4;
            if (playSound) AudioManager.Play("sfx_interface_simple_click_1");

            if (b == weapon)
            {
                buyWeapon = true;
                CurentList = itemWeapons;
                // Only the weapon branch guards shopTop, because reset opens the weapon tab before
                // FalseAll has created the parts on the first Show.
                if (shopTop != null)
                    shopTop.Select(0, 0);
            }
            else if (b == shields)
            {
                buyShields = true;
                CurentList = itemShields;
                shopTop.Select(1, 0);
            }
            else if (b == generator)
            {
                buyGenerator = true;
                CurentList = itemGenerator;
                shopTop.Select(2, 0);
            }
            else if (b == equipted)
            {
                shopTop.Select(3, 0);
                manageEquipted = true;
                CurentList = itemEquipted;
            }
            choosed = 0;
            BoardPosition.Y = (int)Helper.TrueResolutionFix(75) + (int)Game1.offsetY;
            CurentList[0].Choose(this);
        }

        private void OffAllShop()
        {
            manageEquipted = buyShields = buyGenerator = buyWeapon = false;
        }

        /// <summary>
        /// Maps a clicked action button to its method by reference. Upgrade and buy are refused for
        /// the None placeholder, while sell, start and training act on any item.
        /// </summary>
        private void ButtonAction(Button b)
        {
            if (b == up)
                Up(true);
            if (b == down)
                Down(true);
            if (b == upgrade && CurentList[choosed].type != Game1.ItemType.None)
            {
                Upgrade();
            }
            if (b == buy && CurentList[choosed].type != Game1.ItemType.None)
            {
                Buy();
            }
            if (b == sell)
            {
                Sell();
            }
            if (b == start)
            {
                AudioManager.Play("sfx_interface_simple_click_1");
                Start();
            }
            if (b == traning)
            {
                AudioManager.Play("sfx_interface_simple_click_1");
                ExitClick();
            }
        }

        /// <summary>
        /// Shows upgrade instead of buy for a real item; for the None placeholder, buy stays
        /// visible.
        /// </summary>
        public void ActivateUpgrade()
        {
            if (CurentList[choosed].type != Game1.ItemType.None)
            {
                buy.active = false;
                upgrade.active = true;
            }
        }

        public void DeactivateUpgrade()
        {
            buy.active = true;
            upgrade.active = false;
        }

        /// <summary>
        /// Sets lvl on every item of the given type across all four lists, so the catalog row and
        /// the equipped row stay in step.
        /// </summary>
        private void UpdateLvl(Game1.ItemType itemType, int lvl)
        {
            List<ShopItem> total = GetAllItemsList();
            for (int i = 0; i < total.Count; i++)
            {
                if (total[i].type == itemType)
                    total[i].lvl = lvl;
            }
        }

        /// <summary>
        /// A new list holding the existing item references. Changing its items changes the
        /// originals, but adding or removing entries does not affect the source lists.
        /// </summary>
        private List<ShopItem> GetAllItemsList()
        {
            List<ShopItem> totalList = new List<ShopItem>();
            for (int i = 0; i < itemEquipted.Count; i++)
                totalList.Add(itemEquipted[i]);
            for (int i = 0; i < itemGenerator.Count; i++)
                totalList.Add(itemGenerator[i]);
            for (int i = 0; i < itemShields.Count; i++)
                totalList.Add(itemShields[i]);
            for (int i = 0; i < itemWeapons.Count; i++)
                totalList.Add(itemWeapons[i]);
            return totalList;
        }

        List<ShopItem> AllListExceptEq;
        
        /// <summary>
        /// Same as GetAllItemsList without the equipped list; reset uses the stored result.
        /// </summary>
        private void GetAllItemsListExceptEquip()
        {
            AllListExceptEq = new List<ShopItem>();
            for (int i = 0; i < itemGenerator.Count; i++)
                AllListExceptEq.Add(itemGenerator[i]);
            for (int i = 0; i < itemShields.Count; i++)
                AllListExceptEq.Add(itemShields[i]);
            for (int i = 0; i < itemWeapons.Count; i++)
                AllListExceptEq.Add(itemWeapons[i]);
        }

        /// <summary>
        /// Each slot is tested on its own, so if two slots hold the same type, both levels rise.
        /// </summary>
        private void LvlUp(Game1.ItemType type)
        {
            if (type == PlayerVariables.weapon1)
                PlayerVariables.weapon1Lvl++;
            if (type == PlayerVariables.weapon2)
                PlayerVariables.weapon2Lvl++;
            if (type == PlayerVariables.weapon3)
                PlayerVariables.weapon3Lvl++;
            if (type == PlayerVariables.weapon4)
                PlayerVariables.weapon4Lvl++;
            if (type == PlayerVariables.genereator)
                PlayerVariables.generatorLvl++;
            if (type == PlayerVariables.special)
                PlayerVariables.specialLvl++;
            if (type == PlayerVariables.storage)
                PlayerVariables.storageLvl++;
            if (type == PlayerVariables.armor)
                PlayerVariables.armorLvl++;
        }

        /// <summary>
        /// Counterpart of LvlUp, lowering the level of every slot that holds the type.
        /// </summary>
        private void LvlDown(Game1.ItemType type)
        {
            if (type == PlayerVariables.weapon1)
                PlayerVariables.weapon1Lvl--;
            if (type == PlayerVariables.weapon2)
                PlayerVariables.weapon2Lvl--;
            if (type == PlayerVariables.weapon3)
                PlayerVariables.weapon3Lvl--;
            if (type == PlayerVariables.weapon4)
                PlayerVariables.weapon4Lvl--;
            if (type == PlayerVariables.genereator)
                PlayerVariables.generatorLvl--;
            if (type == PlayerVariables.special)
                PlayerVariables.specialLvl--;
            if (type == PlayerVariables.armor)
                PlayerVariables.armorLvl--;
            if (type == PlayerVariables.storage)
                PlayerVariables.storageLvl--;
        }

        /// <summary>
        /// Empties every slot holding the type and leaves their levels unchanged.
        /// </summary>
        private void DeleteItem(Game1.ItemType type)
        {
            if (type == PlayerVariables.weapon1)
                PlayerVariables.weapon1 =Game1.ItemType.None;
            if (type == PlayerVariables.weapon2)
                PlayerVariables.weapon2 = Game1.ItemType.None;
            if (type == PlayerVariables.weapon3)
                PlayerVariables.weapon3 = Game1.ItemType.None;
            if (type == PlayerVariables.weapon4)
                PlayerVariables.weapon4 = Game1.ItemType.None;
            if (type == PlayerVariables.genereator)
                PlayerVariables.genereator = Game1.ItemType.None;
            if (type == PlayerVariables.special)
                PlayerVariables.special = Game1.ItemType.None;
            if (type == PlayerVariables.armor)
                PlayerVariables.armor = Game1.ItemType.None;
            if (type == PlayerVariables.storage)
                PlayerVariables.storage = Game1.ItemType.None;
        }

        /// <summary>
        /// Reports keys and buttons that are held, not just pressed, except the left mouse button,
        /// which needs a new click. Update uses it to speed up the scoreboard.
        /// </summary>
        public bool CheckAnyKey()
        {
            if (newKeyboardState.IsKeyDown(Keys.Space) ||
                  newKeyboardState.IsKeyDown(Keys.Enter) ||
                  newKeyboardState.IsKeyDown(Keys.Escape) ||
                  newGamepadState.Buttons.A == ButtonState.Pressed ||
                  newGamepadState.Buttons.B == ButtonState.Pressed ||
                  newGamepadState.Buttons.Y == ButtonState.Pressed ||
                  newGamepadState.Buttons.X == ButtonState.Pressed ||
                  (Game1.mouse.LeftButton == ButtonState.Pressed && oldState != ButtonState.Pressed)
                )
                return true;
            return false;
        }

        /// <summary>
        /// Same test as CheckAnyKey; it fades the menu out when the test holds.
        /// </summary>
        public void AnyKey()
        {
            if (newKeyboardState.IsKeyDown(Keys.Space) ||
                  newKeyboardState.IsKeyDown(Keys.Enter) ||
                  newKeyboardState.IsKeyDown(Keys.Escape) ||
                  newGamepadState.Buttons.A == ButtonState.Pressed ||
                  newGamepadState.Buttons.B == ButtonState.Pressed ||
                  newGamepadState.Buttons.Y == ButtonState.Pressed ||
                  newGamepadState.Buttons.X == ButtonState.Pressed ||
                  (Game1.mouse.LeftButton == ButtonState.Pressed && oldState != ButtonState.Pressed)
                )
                menu.FadeOut();
        }

        /// <summary>
        /// Fills the catalog lists by appending, so callers must clear them first. Loop indices 2
        /// to 6 map to buyable weapons, each added only if its egg requirement is met; the other
        /// indices produce no item. numberinData keeps the index, and the second constructor
        /// argument is true when SaveLoad.NewItemBase holds 1 there, so that array needs at least
        /// ten entries. EnergyGun and MashineGun are always appended last.
        /// </summary>
        public void LoadLvl(int lvl)
        {
           
            //for weapons
            for (int i = 0; i < 10; i++)
            {
                shopItem = null;
                bool n = false;
                if (SaveLoad.NewItemBase[i] == 1)
                    n = true;
                switch (i)
                {
                    case 6: shopItem = new GameObject.Shop_Objects.Weapons.SmallBombs(1, n); break;
                    case 5: shopItem = new ShotGunShop(1, n); break;
                    case 4: shopItem = new LightingGunShop(1, n); break;
                    case 3: shopItem = new Laser(1, n); break;
                    case 2: shopItem = new CannonGunShop(1, n); break;
                }
                if(shopItem!=null)
                    if(!(shopItem.eggsNeed>PlayerVariables.goldEggs))
                {
                    itemWeapons.Add(shopItem);
                    shopItem.numberinData = i;
                }
            }
            shopItem = new EnergyGun(1, false); ;
            itemWeapons.Add(shopItem);
            shopItem = new MashineGun(1, false); ;
            itemWeapons.Add(shopItem);

            //for generators
            shopItem = new LightGenerator(1, false);
            // The generator tab holds the generator, storage and armor items, each at level 1.
            itemGenerator.Add(shopItem);
            shopItem = new LightStorage(1, false);
            itemGenerator.Add(shopItem);
            shopItem = new ArmorShop(1, false);
            itemGenerator.Add(shopItem);
      
            //for shields
            shopItem = new LightSlower(1, false);
            // The shields tab holds the slower, blast and shield items.
            itemShields.Add(shopItem);
                shopItem = new BlastShop(1,false);
                itemShields.Add(shopItem);
            shopItem = new LightShield(1, false);
            itemShields.Add(shopItem);
        }

        /// <summary>
        /// Maps a slot's type to its shop item at the given level, appends it to itemEquipted and
        /// returns it. None yields a placeholder row. A type not listed here adds nothing and
        /// returns whatever shopItem held before.
        /// </summary>
        private ShopItem LoadWeapon(Game1.ItemType weapon, int level)
        {
            switch (weapon)
            {
                case Game1.ItemType.EnergyGun:
                    shopItem = new EnergyGun(level,false); 
                    itemEquipted.Add(shopItem);
                    break;
                case Game1.ItemType.ShotGun:
                    shopItem = new ShotGunShop(level,false); 
                    itemEquipted.Add(shopItem);
                    break;
                case Game1.ItemType.MachineGun:
                    shopItem = new MashineGun(level, false); 
                    itemEquipted.Add(shopItem);
                    break;
                case Game1.ItemType.SmallBombs:
                    shopItem = new GameObject.Shop_Objects.Weapons.SmallBombs(level, false); 
                    itemEquipted.Add(shopItem);
                    break;
                case Game1.ItemType.EmpGun:
                    shopItem = new EmpGun(level, false); 
                    itemEquipted.Add(shopItem);
                    break;
                case Game1.ItemType.PlasmaThrower:
                    shopItem = new PlasmaThrower(level, false); 
                    itemEquipted.Add(shopItem);
                    break;
                case Game1.ItemType.PlasmaGun:
                    shopItem = new PlasmaGun(level, false); 
                    itemEquipted.Add(shopItem);
                    break;
                case Game1.ItemType.Laser:
                    shopItem = new Laser(level, false); 
                    itemEquipted.Add(shopItem);
                    break;
                case Game1.ItemType.CannonGun:
                    shopItem = new CannonGunShop(level, false); 
                    itemEquipted.Add(shopItem);
                    break;
                case Game1.ItemType.LightingGun:
                    shopItem = new LightingGunShop(level, false);
                    itemEquipted.Add(shopItem);
                    break;
                case Game1.ItemType.HommingMissile:
                    shopItem = new GameObject.Shop_Objects.Weapons.HommingMissile(level, false);
                    itemEquipted.Add(shopItem);
                    break;
                case Game1.ItemType.Missile:
                    shopItem = new GameObject.Shop_Objects.Weapons.Missile(level, false);
                    itemEquipted.Add(shopItem);
                    break;
                case Game1.ItemType.LightGenerator:
                    shopItem = new LightGenerator(level, false); 
                    itemEquipted.Add(shopItem);
                    break;
                case Game1.ItemType.Shield:
                    shopItem = new LightShield(level, false); 
                    itemEquipted.Add(shopItem);
                    break;
                case Game1.ItemType.MediumShield:
                    shopItem = new MediumShield(level, false); 
                    itemEquipted.Add(shopItem);
                    break;
                case Game1.ItemType.HeavyShield:
                    shopItem = new HeavyShield(level, false); 
                    itemEquipted.Add(shopItem);
                    break;
                case Game1.ItemType.Slower:
                    shopItem = new LightSlower(level, false); 
                    itemEquipted.Add(shopItem);
                    break;
                case Game1.ItemType.MediumSlower:
                    shopItem = new MediumSlower(level, false); 
                    itemEquipted.Add(shopItem);
                    break;
                case Game1.ItemType.HeavySlower:
                    shopItem = new HeavySlower(level, false); 
                    itemEquipted.Add(shopItem);
                    break;
                case Game1.ItemType.Blast:
                    shopItem = new BlastShop(level, false); 
                    itemEquipted.Add(shopItem);
                    break;
                case Game1.ItemType.None:
                    shopItem = new None(level, false); 
                    itemEquipted.Add(shopItem);
                    break;
                case Game1.ItemType.Armor:
                    shopItem = new ArmorShop(level, false); 
                    itemEquipted.Add(shopItem);
                    break;
                case Game1.ItemType.EnergyArmor:
                    shopItem = new EnergyArmor(level, false); 
                    itemEquipted.Add(shopItem);
                    break;
                case Game1.ItemType.HeavyArmor:
                    shopItem = new HeavyIronArmor(level, false); 
                    itemEquipted.Add(shopItem);
                    break;
                case Game1.ItemType.Storage:
                    shopItem = new LightStorage(level, false); 
                    itemEquipted.Add(shopItem);
                    break;
                case Game1.ItemType.NormalStorage:
                    shopItem = new NormalStorage(level, false); 
                    itemEquipted.Add(shopItem);
                    break;
                case Game1.ItemType.HeavyStorage:
                    shopItem = new HeavyStorage(level, false); 
                    itemEquipted.Add(shopItem);
                    break;
            }
            return shopItem;
        }

    }
}
