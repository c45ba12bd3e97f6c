/*
 * Runs a category menu for video project entries. At startup it looks up pre-spawned template
 * clones by exact name, caches them in fields, hides them, and attaches one open handler and one
 * back handler to each category and featured button. An open handler shows its group of clones,
 * hides Menu2 and, in most cases, Geodesic, and reveals its own back button. The back handler
 * looks the same clones up again by name, hides them and restores the menu. Because
 * GameObject.Find returns only active objects, Start needs every clone active, and each back
 * handler needs its open handler to have run first.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Place this on an object that is active when the scene starts, since Awake and Start run only for
/// active components. Every clone named in Start must already exist and be active when Start runs.
/// </summary>
public class Sportscategory : MonoBehaviour
{
    /// <summary>
    /// Awake assigns this, so code outside the class can reach the menu without a direct reference.
    /// If two copies exist in a scene, the one whose Awake runs last is kept.
    /// </summary>
    public static Sportscategory instance;

    [Header("List Clone")]
    public GameObject[] PageTemplate;
    /// <summary>
    /// The fields below are private and not serialized, so the Inspector cannot set them. They get
    /// values only from Start's name lookups and the back handlers' repeated lookups. Fields that
    /// no lookup assigns stay null.
    /// </summary>
    [Header("Object Template")]
    GameObject Tourismob1,
    Travelob2,
    Musicob3,
    Fashionob4,
    Automotiveob5,
    FerrariWorldob6,
    FootBallob7,
    BurjKhalifaob8,
    DubaiAirPortob9,
    BasketBallob10,
    yankeeob11,
    Formula1,
    MotorR1,
    RoutMot,
    Animal,
    CatsT,
    DJIAIR,
    Oakland,
    Lunada,
    Flaying360,
    Aerobatic,
    Swiss,
    Emirates,
    Yokohama,
    Shark,
    Underwater,
    RedSeaP1,
    RedSeaP2,
    CatIsland,
    RabbitIsland,
    Jackal,
    CleverCat,
    Lizard,
    Buffalo,
    Kudu,
    Honeybee,
    Elephant,
    Rhino,
    Ostrich,
    Lions,
    Ataturk,
    Trabzon,
    Karakoy,
    TimeSquare,
    Sultan,
    Rafting,
    Kayaking,
    Skydiving,
    GroupSkydiving,
    Canyoning,
    Rolling,
    Skateboarding,
    KeystoneResort,
    SunnyValley,
    TheMonster,
    TIGRE,
    Dinosaurs,
    Swing,
    Chinese,
    Carnival,
    OldLove,
    USEME,
    Geneva,
    SeoulYeouido,
    InsideJumeirah,
    Moscow,
    Spain,
    Olympic,
    Petra,
    GreatWall,
    Colosseum,
    Pyramid,
    Machu,
    Lustiniana;

    [Header("Template Buttons")]
    public Button SportButton;
    /// <summary>
    /// TravB1 and TravleB1 are separate buttons with separate handlers. TravB1 opens BtTravel with
    /// its six clones, while TravleB1 opens B1travel with a different five plus Travelob2.
    /// </summary>
    public Button MusicB1, TravleB1, Animalbtn, Aviation, WaterUnder, Cities, Adventure, Entertainment, TravB1;
    [Space][Header("Featured Button")]
    public Button CopaAmerica;
    public Button BackCopa, Kittcat, BackKittcat, Em777, BackEm777, Torifars, BackTorifars, Advegru, BackAdvegru;
    [Header("Back Buttons")]
    public Button BackSport;
    /// <summary>
    /// Start gives BackForm1 no listener. Only Formula and BackFormula1 change whether it is shown.
    /// </summary>
    public Button BackMusic, BackTravle, BackForm1, BackAnimal, BackAviation, BackWaterUnder, BackCities, BackAdventure, BackEntertainment, BackTravB1;

    [Header("Template Project")]
    public GameObject Template;
    [Space][Header("Rotat Objects")]
    public GameObject MenaApp;
    public GameObject VideoDetails;

    [Header("Obejects To Hide")]
    public GameObject SphereChange;
    public GameObject Geodesic;
    /// <summary>
    /// Every open handler hides Menu2 and every back handler shows it again, so Menu2 is visible
    /// only while no group is open.
    /// </summary>
    public GameObject Menu2;

    void Awake() {
        // Unity runs Awake on all active objects before any Start, so instance is set before any
        // other script's Start could read it.
        instance = this;
    }

    /// <summary>
    /// Show(false) deactivates this object, which stops Update from running. Listeners already
    /// attached to the buttons stay in place.
    /// </summary>
    public void Show(bool visibility = true) {
        gameObject.SetActive(visibility);
    }

    // Start is called before the first frame update
    void Start()
    {
        // The lookups and listener wiring below happen only if Template was assigned in the
        // Inspector. When it is null, every cached field stays null and no button gets a handler,
        // so any later handler call would fail when it touches those fields.
        if (Template != null)
        {
            PageTemplate = GameObject.FindGameObjectsWithTag("Clone0");
            

            // Each clone is cached before it is hidden. Once hidden, Find can no longer locate it,
            // and the open handlers depend on these cached references to show it again. If a name
            // is missing, Find returns null and the following SetActive throws, which stops Start
            // before any listener below is attached.
            Tourismob1 = GameObject.Find("Video_Project_Template(Clone)0");
            Tourismob1.SetActive(false);
            Travelob2 = GameObject.Find("Video_Project_Template(Clone)1");
            Travelob2.SetActive(false);
            Musicob3 = GameObject.Find("Video_Project_Template(Clone)2");
            Musicob3.SetActive(false);
            Fashionob4 = GameObject.Find("Video_Project_Template(Clone)3");
            Fashionob4.SetActive(false);
            Automotiveob5 = GameObject.Find("Video_Project_Template(Clone)4");
            Automotiveob5.SetActive(false);
            FerrariWorldob6 = GameObject.Find("Video_Project_Template(Clone)5");
            FerrariWorldob6.SetActive(false);
            FootBallob7 = GameObject.Find("Video_Project_Template(Clone)6");
            FootBallob7.SetActive(false);
            BurjKhalifaob8 = GameObject.Find("Video_Project_Template(Clone)7");
            BurjKhalifaob8.SetActive(false);
            DubaiAirPortob9 = GameObject.Find("Video_Project_Template(Clone)8");
            DubaiAirPortob9.SetActive(false);
            BasketBallob10 = GameObject.Find("Video_Project_Template(Clone)9");
            BasketBallob10.SetActive(false);
            yankeeob11 = GameObject.Find("Video_Project_Template(Clone)10");
            yankeeob11.SetActive(false);
            // Formula1 is cached but not hidden here, so it stays visible until BackFormula1 hides
            // it.
            Formula1 = GameObject.Find("Video_Project_Template(Clone)11");
            //Animals
            Animal = GameObject.Find("Video_Project_Template(Clone)14");
            Animal.SetActive(false);
            CatsT = GameObject.Find("Video_Project_Template(Clone)15");
            CatsT.SetActive(false);
            //Aviation
            DJIAIR = GameObject.Find("Video_Project_Template(Clone)16");
            DJIAIR.SetActive(false);
            Lunada = GameObject.Find("Video_Project_Template(Clone)17");
            Lunada.SetActive(false);
            Aerobatic = GameObject.Find("Video_Project_Template(Clone)18");
            Aerobatic.SetActive(false);
            Swiss = GameObject.Find("Video_Project_Template(Clone)19");
            Swiss.SetActive(false);
            Emirates = GameObject.Find("Video_Project_Template(Clone)20");
            Emirates.SetActive(false);
            //WaterUnder
            Shark = GameObject.Find("Video_Project_Template(Clone)21");
            Shark.SetActive(false);
            Underwater = GameObject.Find("Video_Project_Template(Clone)22");
            Underwater.SetActive(false);
            RedSeaP2 = GameObject.Find("Video_Project_Template(Clone)23");
            RedSeaP2.SetActive(false);
            RedSeaP1 = GameObject.Find("Video_Project_Template(Clone)24");
            RedSeaP1.SetActive(false);
            CatIsland = GameObject.Find("Video_Project_Template(Clone)25");
            CatIsland.SetActive(false);
            RabbitIsland = GameObject.Find("Video_Project_Template(Clone)26");
            RabbitIsland.SetActive(false);
            Jackal = GameObject.Find("Video_Project_Template(Clone)27");
            Jackal.SetActive(false);
            CleverCat = GameObject.Find("Video_Project_Template(Clone)28");
            CleverCat.SetActive(false);
            Lizard = GameObject.Find("Video_Project_Template(Clone)29");
            Lizard.SetActive(false);
            Buffalo = GameObject.Find("Video_Project_Template(Clone)30");
            Buffalo.SetActive(false);
            Kudu = GameObject.Find("Video_Project_Template(Clone)31");
            Kudu.SetActive(false);
            Honeybee = GameObject.Find("Video_Project_Template(Clone)32");
            Honeybee.SetActive(false);
            Elephant = GameObject.Find("Video_Project_Template(Clone)33");
            Elephant.SetActive(false);
            Rhino = GameObject.Find("Video_Project_Template(Clone)34");
            Rhino.SetActive(false);
            Ostrich = GameObject.Find("Video_Project_Template(Clone)35");
            Ostrich.SetActive(false);
            Lions = GameObject.Find("Video_Project_Template(Clone)36");
            Lions.SetActive(false);
            // Yokohama is found in this run of lookups, but Flight and BackFlight handle it
            // together with the aviation clones.
            Yokohama = GameObject.Find("Video_Project_Template(Clone)37");
            Yokohama.SetActive(false);
            Ataturk = GameObject.Find("Video_Project_Template(Clone)38");
            Ataturk.SetActive(false);
            Trabzon= GameObject.Find("Video_Project_Template(Clone)39");
            Trabzon.SetActive(false);
            Karakoy = GameObject.Find("Video_Project_Template(Clone)40");
            Karakoy.SetActive(false);
            TimeSquare = GameObject.Find("Video_Project_Template(Clone)41");
            TimeSquare.SetActive(false);
            Sultan = GameObject.Find("Video_Project_Template(Clone)42");
            Sultan.SetActive(false);
            //Advegru
            Rafting = GameObject.Find("Video_Project_Template(Clone)43");
            Rafting.SetActive(false);
            Kayaking = GameObject.Find("Video_Project_Template(Clone)44");
            Kayaking.SetActive(false);
            Skydiving = GameObject.Find("Video_Project_Template(Clone)45");
            Skydiving.SetActive(false);
            GroupSkydiving = GameObject.Find("Video_Project_Template(Clone)46");
            GroupSkydiving.SetActive(false);
            Canyoning = GameObject.Find("Video_Project_Template(Clone)47");
            Canyoning.SetActive(false);
            Rolling = GameObject.Find("Video_Project_Template(Clone)48");
            Rolling.SetActive(false);
            Skateboarding = GameObject.Find("Video_Project_Template(Clone)49");
            Skateboarding.SetActive(false);
            //Entertiment
            KeystoneResort = GameObject.Find("Video_Project_Template(Clone)50");
            KeystoneResort.SetActive(false);
            SunnyValley = GameObject.Find("Video_Project_Template(Clone)51");
            SunnyValley.SetActive(false);
            TheMonster = GameObject.Find("Video_Project_Template(Clone)52");
            TheMonster.SetActive(false);
            TIGRE = GameObject.Find("Video_Project_Template(Clone)53");
            TIGRE.SetActive(false);
            Dinosaurs = GameObject.Find("Video_Project_Template(Clone)54");
            Dinosaurs.SetActive(false);
            Swing = GameObject.Find("Video_Project_Template(Clone)55");
            Swing.SetActive(false);
            Chinese = GameObject.Find("Video_Project_Template(Clone)56");
            Chinese.SetActive(false);
            Carnival = GameObject.Find("Video_Project_Template(Clone)57");
            Carnival.SetActive(false);
            //Music
            OldLove = GameObject.Find("Video_Project_Template(Clone)58");
            OldLove.SetActive(false);
            USEME = GameObject.Find("Video_Project_Template(Clone)59");
            USEME.SetActive(false);
            //Cities
            Geneva = GameObject.Find("Video_Project_Template(Clone)63");
            Geneva.SetActive(false);
            SeoulYeouido = GameObject.Find("Video_Project_Template(Clone)64");
            SeoulYeouido.SetActive(false);
            InsideJumeirah = GameObject.Find("Video_Project_Template(Clone)65");
            InsideJumeirah.SetActive(false);
            Moscow = GameObject.Find("Video_Project_Template(Clone)66");
            Moscow.SetActive(false);
            Spain = GameObject.Find("Video_Project_Template(Clone)67");
            Spain.SetActive(false);
            Olympic = GameObject.Find("Video_Project_Template(Clone)68");
            Olympic.SetActive(false);
            //Travel
            Petra = GameObject.Find("Video_Project_Template(Clone)75");
            Petra.SetActive(false);
            GreatWall = GameObject.Find("Video_Project_Template(Clone)76");
            GreatWall.SetActive(false);
            Colosseum = GameObject.Find("Video_Project_Template(Clone)77");
            Colosseum.SetActive(false);
            Pyramid = GameObject.Find("Video_Project_Template(Clone)78");
            Pyramid.SetActive(false);
            Machu = GameObject.Find("Video_Project_Template(Clone)79");
            Machu.SetActive(false);
            Lustiniana = GameObject.Find("Video_Project_Template(Clone)80");
            Lustiniana.SetActive(false);

            //Templates
            // Each listener is added once here. Start does not run again when the object is
            // re-enabled, so no handler ends up attached twice.
            TravB1.onClick.AddListener(BtTravel);

            // A back handler only hides what its paired open handler showed. If it is pressed
            // without that handler having run, its Find calls return null.
            BackTravB1.onClick.AddListener(BacTravel);

            //Cities name
            Cities.onClick.AddListener(BTCities);

            //Cities back name
            BackCities.onClick.AddListener(BKCities);
            //sport
            SportButton.onClick.AddListener(SportCategory);
            //Music
            MusicB1.onClick.AddListener(B1Music);
            //Back Music
            BackMusic.onClick.AddListener(MusiBack);
            //Back Sport
            BackSport.onClick.AddListener(BackSportButton);

            //Travel

            TravleB1.onClick.AddListener(B1travel);
            //BTBack
            BackTravle.onClick.AddListener(BackTra);

            //Animals
            Animalbtn.onClick.AddListener(BTNAnimal);
            //Back
            BackAnimal.onClick.AddListener(BackAni);

            //Aviation
            Aviation.onClick.AddListener(Flight);
            //Back
            BackAviation.onClick.AddListener(BackFlight);

            //WaterUnderSea
            WaterUnder.onClick.AddListener(WaterUnderSea);
            //Back
            BackWaterUnder.onClick.AddListener(BackWaterUnderSea);

            //Advegru
            Adventure.onClick.AddListener(ButtnAdv);
            //Back
            BackAdventure.onClick.AddListener(BackAdv);

            //Entertiment
            Entertainment.onClick.AddListener(Enterai);
            //Back
            BackEntertainment.onClick.AddListener(BackEntertai);
            //Featured Object

            CopaAmerica.onClick.AddListener(SportCopa);

            // Featured back handlers look up only their single shared clone. BacSportCopa, for
            // example, hides FootBallob7 even if the sport group was opened separately.
            BackCopa.onClick.AddListener(BacSportCopa);

            //KittCat
            Kittcat.onClick.AddListener(BtKitt);
            //Em777

            Em777.onClick.AddListener(BtEm777);
            //Torifars

            Torifars.onClick.AddListener(BtTor);
            //Advegru

            Advegru.onClick.AddListener(BtAdve);

            //Back

            BackKittcat.onClick.AddListener(BckKitt);

            // BcEm777 hides Emirates, which Flight also shows as part of the aviation group.
            BackEm777.onClick.AddListener(BcEm777);

            BackTorifars.onClick.AddListener(BcTor);

            // BcAdve hides GroupSkydiving, which ButtnAdv also shows with the adventure group.
            BackAdvegru.onClick.AddListener(BcAdve);
        }
    }

    /// <summary>
    /// Uses the references cached in Start rather than Find, because these clones are inactive at
    /// this point and Find could not locate them. It also hides the GeometryManager view, which
    /// BacTravel shows again.
    /// </summary>
    public void BtTravel()
    {
      
        //Travel
        Petra.SetActive(true);
        GreatWall.SetActive(true);
        Colosseum.SetActive(true);
        Pyramid.SetActive(true);
        Machu.SetActive(true);
        Lustiniana.SetActive(true);
        Menu2.SetActive(false);
        GeometryManager.instance.Show(false);
        BackTravB1.gameObject.SetActive(true);
        Geodesic.gameObject.SetActive(false);
        
      

    }
    /// <summary>
    /// Each clone is looked up again by name before it is hidden. This succeeds only while the
    /// clone is active, which means after BtTravel. A failed lookup overwrites the cached field
    /// with null, and the SetActive on the next line then throws.
    /// </summary>
    public void BacTravel()
    {
        //Travel

        Petra = GameObject.Find("Video_Project_Template(Clone)75");
        Petra.SetActive(false);
        GreatWall = GameObject.Find("Video_Project_Template(Clone)76");
        GreatWall.SetActive(false);
        Colosseum = GameObject.Find("Video_Project_Template(Clone)77");
        Colosseum.SetActive(false);
        Pyramid = GameObject.Find("Video_Project_Template(Clone)78");
        Pyramid.SetActive(false);
        Machu = GameObject.Find("Video_Project_Template(Clone)79");
        Machu.SetActive(false);
        Lustiniana = GameObject.Find("Video_Project_Template(Clone)80");
        Lustiniana.SetActive(false);

        // The menu is restored only after all six clones are hidden, so a throwing lookup above
        // leaves the menu hidden as well.
        Menu2.SetActive(true);
       GeometryManager.instance.Show(true);
        BackTravB1.gameObject.SetActive(false);
        Geodesic.gameObject.SetActive(true);

    }
    //Cites
    public void BTCities()
    {
        // Shows the six city clones cached in Start, hides the menu and the GeometryManager view,
        // and reveals BackCities.
        Geneva.SetActive(true);
        SeoulYeouido.SetActive(true);
        InsideJumeirah.SetActive(true);
        Moscow.SetActive(true);
        Spain.SetActive(true);
        Olympic.SetActive(true);
        Menu2.SetActive(false);
        GeometryManager.instance.Show(false);
        BackCities.gameObject.SetActive(true);
        Geodesic.gameObject.SetActive(false);
    }
    /// <summary>
    /// Looks up and hides the same six names that BTCities showed, then restores Menu2, the
    /// GeometryManager view and Geodesic.
    /// </summary>
    public void BKCities()
    {
        Geneva= GameObject.Find("Video_Project_Template(Clone)63");
        Geneva.SetActive(false);
        SeoulYeouido = GameObject.Find("Video_Project_Template(Clone)64");
        SeoulYeouido.SetActive(false);
        InsideJumeirah = GameObject.Find("Video_Project_Template(Clone)65");
        InsideJumeirah.SetActive(false);
        Moscow= GameObject.Find("Video_Project_Template(Clone)66");
        Moscow.SetActive(false);
        Spain = GameObject.Find("Video_Project_Template(Clone)67");
        Spain.SetActive(false);
        Olympic = GameObject.Find("Video_Project_Template(Clone)68");
        Olympic.SetActive(false);
       
        Menu2.SetActive(true);
       GeometryManager.instance.Show(true);
        Geodesic.gameObject.SetActive(true);
        BackCities.gameObject.SetActive(false);
    }
    /// <summary>
    /// Shows six of the eight clones cached under the entertainment lookups. KeystoneResort and
    /// SunnyValley are shown by SportCategory instead.
    /// </summary>
    public void Enterai()
    {
        TheMonster.SetActive(true);
        TIGRE.SetActive(true);
        Dinosaurs.SetActive(true);
        Swing.SetActive(true);
        Chinese.SetActive(true);
        Carnival.SetActive(true);
        GeometryManager.instance.Show(false);
        Menu2.SetActive(false);
        Geodesic.SetActive(false);
        BackEntertainment.gameObject.SetActive(true);
      
    }
    /// <summary>
    /// Hides the six clones that Enterai showed, by name, and shows the GeometryManager view, Menu2
    /// and Geodesic again.
    /// </summary>
    public void BackEntertai()
    {
        TheMonster = GameObject.Find("Video_Project_Template(Clone)52");
        TheMonster.SetActive(false);
        TIGRE = GameObject.Find("Video_Project_Template(Clone)53");
        TIGRE.SetActive(false);
        Dinosaurs = GameObject.Find("Video_Project_Template(Clone)54");
        Dinosaurs.SetActive(false);
        Swing = GameObject.Find("Video_Project_Template(Clone)55");
        Swing.SetActive(false);
        Chinese = GameObject.Find("Video_Project_Template(Clone)56");
        Chinese.SetActive(false);
        Carnival = GameObject.Find("Video_Project_Template(Clone)57");
        Carnival.SetActive(false);

        GeometryManager.instance.Show(true);
        Menu2.SetActive(true);
        Geodesic.SetActive(true);
        BackEntertainment.gameObject.SetActive(false);

       
    }
    /// <summary>
    /// Shows six of the seven adventure clones. Skateboarding belongs to SportCategory and
    /// BackSportButton instead.
    /// </summary>
    public void ButtnAdv()
    {
        Rafting.SetActive(true);
        Kayaking.SetActive(true);
        Skydiving.SetActive(true);
        GroupSkydiving.SetActive(true);
        Canyoning.SetActive(true);
        Rolling.SetActive(true);


        GeometryManager.instance.Show(false);
        Menu2.SetActive(false);
        Geodesic.SetActive(false);
        BackAdventure.gameObject.SetActive(true);
    


    }
    /// <summary>
    /// Looks up indices 43 to 48 while they are active and hides them. This includes
    /// GroupSkydiving, which BtAdve shares.
    /// </summary>
    public void BackAdv()
    {
        Rafting = GameObject.Find("Video_Project_Template(Clone)43");
         Rafting.SetActive(false);
        Kayaking = GameObject.Find("Video_Project_Template(Clone)44");
         Kayaking.SetActive(false);
        Skydiving = GameObject.Find("Video_Project_Template(Clone)45");
         Skydiving.SetActive(false);
        GroupSkydiving = GameObject.Find("Video_Project_Template(Clone)46");
         GroupSkydiving.SetActive(false);
        Canyoning = GameObject.Find("Video_Project_Template(Clone)47");
         Canyoning.SetActive(false);
        Rolling = GameObject.Find("Video_Project_Template(Clone)48");
         Rolling.SetActive(false);

        GeometryManager.instance.Show(true);
        Menu2.SetActive(true);
        Geodesic.SetActive(true);
        BackAdventure.gameObject.SetActive(false);
    }
    /// <summary>
    /// Shows four of the clones cached in the water lookups. The remaining clones from that run are
    /// handled by BTNAnimal or by no handler in this class.
    /// </summary>
    public void WaterUnderSea()
    {
        Shark.SetActive(true);
        Underwater.SetActive(true);
        RedSeaP2.SetActive(true);
        RedSeaP1.SetActive(true);


        GeometryManager.instance.Show(false);
        Menu2.SetActive(false);
        Geodesic.SetActive(false);
        BackWaterUnder.gameObject.SetActive(true);


    }
    /// <summary>
    /// Hides the four water clones by name and restores the menu, the GeometryManager view and
    /// Geodesic.
    /// </summary>
    public void BackWaterUnderSea()
    {
        Shark = GameObject.Find("Video_Project_Template(Clone)21");
        Shark.SetActive(false);
        Underwater = GameObject.Find("Video_Project_Template(Clone)22");
         Underwater.SetActive(false);
        RedSeaP2 = GameObject.Find("Video_Project_Template(Clone)23");
         RedSeaP2.SetActive(false);
        RedSeaP1 = GameObject.Find("Video_Project_Template(Clone)24");
         RedSeaP1.SetActive(false);


        GeometryManager.instance.Show(true);
        Menu2.SetActive(true);
        Geodesic.SetActive(true);
        BackWaterUnder.gameObject.SetActive(false);
    }
    /// <summary>
    /// Hides the six clones that Flight showed, including Yokohama (index 37) alongside indices 16
    /// to 20, then restores the menu and shows Geodesic.
    /// </summary>
    public void BackFlight()
    {
        Lunada = GameObject.Find("Video_Project_Template(Clone)17");
        Lunada.SetActive(false);
          Yokohama = GameObject.Find("Video_Project_Template(Clone)37");
         Yokohama.SetActive(false);
          Aerobatic = GameObject.Find("Video_Project_Template(Clone)18");
          Aerobatic.SetActive(false);
          Swiss = GameObject.Find("Video_Project_Template(Clone)19");
          Swiss.SetActive(false);
          Emirates = GameObject.Find("Video_Project_Template(Clone)20");
          Emirates.SetActive(false);
            DJIAIR = GameObject.Find("Video_Project_Template(Clone)16");
        DJIAIR.SetActive(false);
        GeometryManager.instance.Show(true);
        Menu2.SetActive(true);
        Geodesic.SetActive(true);
        BackAviation.gameObject.SetActive(false);
    }
    //Aviation
    public void Flight()
    {
      
        // Shows the aviation clones plus Yokohama. Unlike most open handlers, it does not hide
        // Geodesic, but BackFlight still sets Geodesic active.
        DJIAIR.SetActive(true);
        Aerobatic.SetActive(true);
        Swiss.SetActive(true);
        Emirates.SetActive(true);
        Lunada.SetActive(true);
        Yokohama.SetActive(true);
        GeometryManager.instance.Show(false);
        Menu2.SetActive(false);
        BackAviation.gameObject.SetActive(true);

    }

    /// <summary>
    /// Hides the six clones that BTNAnimal showed: indices 14, 15, 25, 26, 33 and 36. Animal (index
    /// 14) is also the clone that BtKitt shows.
    /// </summary>
    public void BackAni()
    {
        Animal = GameObject.Find("Video_Project_Template(Clone)14");
        Animal.SetActive(false);
        CatsT = GameObject.Find("Video_Project_Template(Clone)15");
        CatsT.SetActive(false);
        Elephant = GameObject.Find("Video_Project_Template(Clone)33");
         Elephant.SetActive(false);
          CatIsland = GameObject.Find("Video_Project_Template(Clone)25");
         CatIsland.SetActive(false);
         RabbitIsland = GameObject.Find("Video_Project_Template(Clone)26");
         RabbitIsland.SetActive(false);
         Lions = GameObject.Find("Video_Project_Template(Clone)36");
         Lions.SetActive(false);

        GeometryManager.instance.Show(true);
        Menu2.SetActive(true);
        BackAnimal.gameObject.SetActive(false);
        Geodesic.SetActive(true);

    }
    //Animals
    public void BTNAnimal()
    {
        // Shows six animal clones from cached references and leaves Geodesic unchanged. BackAni
        // sets Geodesic active afterwards.
        Lions.SetActive(true);
        CatIsland.SetActive(true);
        RabbitIsland.SetActive(true);
        Elephant.SetActive(true);
        CatsT.SetActive(true);
        Animal.SetActive(true);
        GeometryManager.instance.Show(false);
        Menu2.SetActive(false);

        BackAnimal.gameObject.SetActive(true);

    }

    /// <summary>
    /// Start attaches this to no button. It shows the Formula1 clone, which Start never hid, and
    /// reveals BackForm1.
    /// </summary>
    public void Formula()
    {
        Formula1.SetActive(true);
        GeometryManager.instance.Show(false);
        Menu2.SetActive(false);
        BackForm1.gameObject.SetActive(true);

        Debug.Log("Formula 1 Has Been Pressed Button!");
    }
    /// <summary>
    /// Besides restoring the menu, this also hides SphereChange and shows Geodesic, even though
    /// Formula changed neither of them.
    /// </summary>
    public void BackFormula1()
    {
        Formula1 = GameObject.Find("Video_Project_Template(Clone)11");
        Formula1.SetActive(false);
        GeometryManager.instance.Show(true);
        Menu2.SetActive(true);
        BackForm1.gameObject.SetActive(false);
        Geodesic.SetActive(true);
        SphereChange.SetActive(false);

        Debug.Log("Back Formula 1 Has Been Pressed Button!");
    }

    /// <summary>
    /// Shows three sport clones together with Skateboarding, KeystoneResort and SunnyValley, and
    /// reveals SphereChange. It leaves the GeometryManager view untouched, so BackSportButton does
    /// not restore it.
    /// </summary>
    public void SportCategory()
    { 
        Skateboarding.SetActive(true);
        KeystoneResort.SetActive(true);
        SunnyValley.SetActive(true);




        SphereChange.gameObject.SetActive(true);
        BasketBallob10.SetActive(true);
        yankeeob11.SetActive(true);
        FootBallob7.SetActive(true);
        BackSport.gameObject.SetActive(true);
        Geodesic.SetActive(false);
        Menu2.SetActive(false);

        Debug.Log("Sport is pressed!");
    }

    /// <summary>
    /// Hides MusicB1 itself, so the music group cannot be opened twice before MusiBack shows the
    /// button again. Calling SetActive(true) a second time on an already active Musicob3 has no
    /// further effect.
    /// </summary>
    public void B1Music()
    {
        OldLove.SetActive(true);
        USEME.SetActive(true);
        Musicob3.SetActive(true);


        Geodesic.SetActive(false);
        MusicB1.gameObject.SetActive(false);
        Musicob3.SetActive(true);
        SphereChange.SetActive(true);
        BackMusic.gameObject.SetActive(true);
        Menu2.SetActive(false);
        Debug.Log("Music Was Pressed");
    }
    /// <summary>
    /// Musicob3 is looked up by its index-2 name. It is active only because B1Music showed it, so
    /// the lookup depends on that order.
    /// </summary>
    public void MusiBack()
    {
        OldLove = GameObject.Find("Video_Project_Template(Clone)58");
        OldLove.SetActive(false);
        USEME = GameObject.Find("Video_Project_Template(Clone)59");
        USEME.SetActive(false);
        Musicob3 = GameObject.Find("Video_Project_Template(Clone)2");
        Musicob3.SetActive(false);
        Geodesic.SetActive(true);
        MusicB1.gameObject.SetActive(true);
        SphereChange.SetActive(false);
        BackMusic.gameObject.SetActive(false);
        Menu2.SetActive(true);
    }
    /// <summary>
    /// Shows five travel clones plus Travelob2. BtTor also shows Travelob2, and BcTor hides it.
    /// </summary>
    public void B1travel()
    {
        Ataturk.SetActive(true);
        Trabzon.SetActive(true);
        Karakoy.SetActive(true);
        TimeSquare.SetActive(true);
        Sultan.SetActive(true);

        Geodesic.SetActive(false);
        SphereChange.SetActive(true);
        BackTravle.gameObject.SetActive(true);
        Travelob2.SetActive(true);
        Menu2.SetActive(false);
        Debug.Log("TravleB1  Was Pressed");
    }
    /// <summary>
    /// Looks up and hides the five clones that B1travel showed plus Travelob2 (index 1), then shows
    /// Geodesic and Menu2 and hides SphereChange.
    /// </summary>
    public void BackTra()
    {
        Ataturk = GameObject.Find("Video_Project_Template(Clone)38");
        Ataturk.SetActive(false);
        Trabzon = GameObject.Find("Video_Project_Template(Clone)39");
        Trabzon.SetActive(false);

        Karakoy = GameObject.Find("Video_Project_Template(Clone)40");
        Karakoy.SetActive(false);
        TimeSquare = GameObject.Find("Video_Project_Template(Clone)41");
        TimeSquare.SetActive(false);
        Sultan = GameObject.Find("Video_Project_Template(Clone)42");
        Sultan.SetActive(false);

        Travelob2 = GameObject.Find("Video_Project_Template(Clone)1");
        Travelob2.SetActive(false);


        Geodesic.SetActive(true);
        SphereChange.SetActive(false);
        BackTravle.gameObject.SetActive(false);
        Menu2.SetActive(true);
    }
    /// <summary>
    /// Hides all six clones that SportCategory showed. This includes FootBallob7, which SportCopa
    /// shares, so the lookups succeed whichever of the two showed it last.
    /// </summary>
    public void BackSportButton()
    {
        BasketBallob10 = GameObject.Find("Video_Project_Template(Clone)9");
        BasketBallob10.SetActive(false);
        yankeeob11 = GameObject.Find("Video_Project_Template(Clone)10");
        yankeeob11.SetActive(false);
        FootBallob7 = GameObject.Find("Video_Project_Template(Clone)6");
        FootBallob7.SetActive(false);
        Skateboarding = GameObject.Find("Video_Project_Template(Clone)49");
      Skateboarding.SetActive(false);
        KeystoneResort = GameObject.Find("Video_Project_Template(Clone)50");
      KeystoneResort.SetActive(false);
        SunnyValley = GameObject.Find("Video_Project_Template(Clone)51");
        SunnyValley.SetActive(false);


     
        Geodesic.SetActive(true);
        BackSport.gameObject.SetActive(false);
        SphereChange.gameObject.SetActive(false);
        Menu2.SetActive(true);
        Debug.Log("BackButton is pressed!");
    }

    /// <summary>
    /// eulerAngles sets an absolute rotation, so pressing this twice still gives (0, 60, 0), not a
    /// 120-degree yaw. BacSportCopa sets both objects back to (0, 0, 0).
    /// </summary>
    public void SportCopa()
    {
        Geodesic.SetActive(false);
        FootBallob7.SetActive(true);

        BackCopa.gameObject.SetActive(true);
        SphereChange.gameObject.SetActive(true);
        Menu2.SetActive(false);
        MenaApp.transform.eulerAngles = new Vector3(0, 60, 0);
        VideoDetails.transform.eulerAngles = new Vector3(0, 60, 0);
    }

    /// <summary>
    /// Resets the rotation to zero whatever it was before, then hides FootBallob7 through a fresh
    /// name lookup.
    /// </summary>
    public void BacSportCopa()
    {
        Geodesic.SetActive(true);
        FootBallob7 = GameObject.Find("Video_Project_Template(Clone)6");
        FootBallob7.SetActive(false);
        BackCopa.gameObject.SetActive(false);
        SphereChange.gameObject.SetActive(false);
        Menu2.SetActive(true);
        MenaApp.transform.eulerAngles = new Vector3 (0,0,0);
        VideoDetails.transform.eulerAngles = new Vector3(0, 0, 0);
    }

    /// <summary>
    /// Shows Animal, the same index-14 clone that BTNAnimal shows, and applies the 60-degree
    /// featured rotation.
    /// </summary>
    public void BtKitt()
    {
        Geodesic.SetActive(false);
        Animal.SetActive(true);
       
        SphereChange.gameObject.SetActive(true);
        Menu2.SetActive(false);
        BackKittcat.gameObject.SetActive(true);
        MenaApp.transform.eulerAngles = new Vector3(0, 60, 0);
        VideoDetails.transform.eulerAngles = new Vector3(0, 60, 0);
    }

    /// <summary>
    /// Finds and hides index 14 and resets both rotations. If the animal group is also open, its
    /// other clones stay visible.
    /// </summary>
    public void BckKitt()
    {
        Geodesic.SetActive(true);
        Animal = GameObject.Find("Video_Project_Template(Clone)14");
        Animal.SetActive(false);
        SphereChange.gameObject.SetActive(false);
        Menu2.SetActive(true);
        BackKittcat.gameObject.SetActive(false);
        MenaApp.transform.eulerAngles = new Vector3(0, 0, 0);
        VideoDetails.transform.eulerAngles = new Vector3(0, 0, 0);
    }

    /// <summary>
    /// Shows the same Emirates clone that Flight shows, this time on its own with the featured
    /// rotation.
    /// </summary>
    public void BtEm777()
    {
        Geodesic.SetActive(false);
        Emirates.SetActive(true);
    
        SphereChange.gameObject.SetActive(true);
        Menu2.SetActive(false);
        BackEm777.gameObject.SetActive(true);
        MenaApp.transform.eulerAngles = new Vector3(0, 60, 0);
        VideoDetails.transform.eulerAngles = new Vector3(0, 60, 0);
    }

    /// <summary>
    /// Finds Emirates by its index-20 name while it is active, hides it, and resets both rotations
    /// to zero.
    /// </summary>
    public void BcEm777()
    {
        Geodesic.SetActive(true);
        Emirates = GameObject.Find("Video_Project_Template(Clone)20");
        Emirates.SetActive(false);
        SphereChange.gameObject.SetActive(false);
        Menu2.SetActive(true);
        BackEm777.gameObject.SetActive(false);
        MenaApp.transform.eulerAngles = new Vector3(0, 0, 0);
        VideoDetails.transform.eulerAngles = new Vector3(0, 0, 0);
    }

    /// <summary>
    /// Shows Travelob2, cached from index 1, on its own with the featured rotation.
    /// </summary>
    public void BtTor()
    {
        Travelob2.SetActive(true);
        SphereChange.gameObject.SetActive(true);
        Menu2.SetActive(false);
        Geodesic.SetActive(false);
        BackTorifars.gameObject.SetActive(true);
        MenaApp.transform.eulerAngles = new Vector3(0, 60, 0);
        VideoDetails.transform.eulerAngles = new Vector3(0, 60, 0);
    }

    /// <summary>
    /// Finds and hides Travelob2 and resets the rotation. The lookup needs the object to be active,
    /// which BtTor or B1travel ensures.
    /// </summary>
    public void BcTor()
    {
        Travelob2 = GameObject.Find("Video_Project_Template(Clone)1");
        Travelob2.SetActive(false);
        SphereChange.gameObject.SetActive(false);
        Menu2.SetActive(true);
        Geodesic.SetActive(true);
        BackTorifars.gameObject.SetActive(false);
        MenaApp.transform.eulerAngles = new Vector3(0, 0, 0);
        VideoDetails.transform.eulerAngles = new Vector3(0, 0, 0);
    }

    /// <summary>
    /// Shows only GroupSkydiving, the index-46 clone that ButtnAdv also shows, with the featured
    /// rotation.
    /// </summary>
    public void BtAdve()
    {
        GroupSkydiving.SetActive(true);
        SphereChange.gameObject.SetActive(true);
        Menu2.SetActive(false);
        Geodesic.SetActive(false);
        BackAdvegru.gameObject.SetActive(true);
        MenaApp.transform.eulerAngles = new Vector3(0, 60, 0);
        VideoDetails.transform.eulerAngles = new Vector3(0, 60, 0);
    }

    /// <summary>
    /// Finds GroupSkydiving by name, hides it and resets both rotations to zero.
    /// </summary>
    public void BcAdve()
    {
        GroupSkydiving = GameObject.Find("Video_Project_Template(Clone)46");
        GroupSkydiving.SetActive(false);
        SphereChange.gameObject.SetActive(false);
        Menu2.SetActive(true);
        Geodesic.SetActive(true);
        BackAdvegru.gameObject.SetActive(false);
        MenaApp.transform.eulerAngles = new Vector3(0, 0, 0);
        VideoDetails.transform.eulerAngles = new Vector3(0, 0, 0);
    }

    // Update is called once per frame
    void Update()
    {
        // Runs every frame while this object is active. It replaces Template with the first active
        // object tagged Content, or with null if there is none.
        Template = GameObject.FindGameObjectWithTag("Content");
    }
}
