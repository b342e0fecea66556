/*
 * Turns the screen-centre crosshair into a pointer: every frame it casts a ray from the middle of
 * the screen and, on the frame the left mouse button goes down, acts on the tagged collider the
 * ray struck. Labelled parts open a floating info box whose text comes from the part key in the
 * object's name, looked up in a Resources asset or, if that asset failed to load in Start, in a
 * built-in dictionary. The other tags drive the tour guide, the intro text panels, transparency,
 * reset and the answer buttons. The crosshair image is tinted for as long as the button is held.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class Crosshair : MonoBehaviour
{
    public Color normalColor = Color.white;
    public Color holdDownColor = Color.red;
    /// <summary>
    /// Ray length in world units. ShowInfoBox applies its own fixed 5-unit cutoff, so raising this
    /// above 5 lets the other buttons be clicked from farther away but not labelled parts.
    /// </summary>
    public float maxDistance = 5f;
    public TextMeshProUGUI infoText;
    /// <summary>
    /// Loaded in Start; while it is null, GetDescription reads from the descriptions dictionary
    /// instead.
    /// </summary>
    private PartDescriptionsData partDescriptionsData;
    /// <summary>
    /// Cloned once per click on a labelled part; expected to carry an InfoBoxController, without
    /// which the box appears with no text.
    /// </summary>
    public GameObject infoBoxPrefab;
    /// <summary>
    /// Needs a MoveAndReactAlongPath component for the Proceed and answer buttons, and is
    /// deactivated when free exploration is chosen.
    /// </summary>
    public GameObject tourGuide;
    /// <summary>
    /// Deactivated together with the tour guide when free exploration is picked.
    /// </summary>
    public GameObject ui_guidedTourIntro;
    /// <summary>
    /// Object expected to hold the ResetManager that the Reset button triggers.
    /// </summary>
    public GameObject resetButton;

    /// <summary>
    /// First Image found on this object or its children; may be null, which the colour code checks
    /// for.
    /// </summary>
    private Image crosshairImage;
    /// <summary>
    /// Cached for placing and orienting info boxes.
    /// </summary>
    private Camera mainCamera;

    private PartDescriptionsData loadedAsset;
    /// <summary>
    /// Part key to description map, consulted only while the Resources asset is missing.
    /// </summary>
    private Dictionary<string, string> descriptions;

    void Start()
    {
        // Used by ShowInfoBox for placement; the raycast in Update reads Camera.main directly.
        mainCamera = Camera.main;
        crosshairImage = GetComponentInChildren<Image>();

        // Load the asset from resources
        partDescriptionsData = Resources.Load<PartDescriptionsData>("PartDesc");
        // Only logs the outcome; a null asset is a handled state that routes lookups to the
        // dictionary.
        if (partDescriptionsData != null)
        {
            Debug.Log("Asset loaded from Resources.");
        }
        else
        {
            Debug.Log("Failed to load asset from Resources.");
        }

        // Must exist before PopulateDictionary adds into it; it is filled even when the asset
        // loaded.
        descriptions = new Dictionary<string, string>();
        PopulateDictionary();
    }

    void Update()
    {
        // Raycast from the center of the screen
        RaycastHit hit;
        // The ray starts at the screen centre (960, 540 on a 1920×1080 screen), so the object
        // under the crosshair is picked wherever the cursor is. The tag branches below run only
        // when something is hit within maxDistance.
        if (Physics.Raycast(Camera.main.ScreenPointToRay(new Vector3(Screen.width / 2f, Screen.height / 2f, 0)), out hit, maxDistance))
        {
            // Tags are tested in order and only the first match runs. Each action also waits for
            // GetMouseButtonDown, true only on the frame the button is pressed, so holding the
            // button does not repeat an action.
            if (hit.collider.
            CompareTag("HasLabel"))
            {
                // Get the name of the GameObject hit
                string hitName = hit.collider.gameObject.name;

                // Worked out every frame the crosshair rests on a labelled object, though it is
                // only used on a click.
                string key = GetPartName(hitName);

                // Update the text box
                if (Input.GetMouseButtonDown(0)) // Check for single click
                {
                    // Create and display the info box
                    ShowInfoBox(hit.point, hitName, GetDescription(key));
                }
            }
            else if (hit.collider.CompareTag("ProceedButton")) //if the collider is the button to start the tour
            {
                // Skipped on frames without a fresh press, so merely aiming at the button does
                // nothing.
                if (Input.GetMouseButtonDown(0))    //Executes only if mouse click pressed 
                {
                    Debug.Log("CROSSHAIR SAYS IT CLICKED A PROCEED BUTTON");
                    // Hides the collider's grandparent, so the button must sit two levels under
                    // the panel it closes; with fewer ancestors this line throws.
                    hit.collider.gameObject.transform.parent.parent.gameObject.SetActive(false);    //hiding the textbox around the button
                    // Runs after the panel is hidden, so the guide moves on once the prompt has
                    // closed.
                    tourGuide.GetComponent<MoveAndReactAlongPath>().ExternallyMoveTourGuide(); //moving the tour guide off screen
                }
            }
            else if (hit.collider.CompareTag("TransButton")) //Visibility is toggled from the GameManager
            {
                if (Input.GetMouseButtonDown(0))
                {
                    Debug.Log("CROSSHAIR SAYS IT CLICKED A TRANSPARENCY BUTTON");
                    // Goes through the GameManager singleton, which must hold a ToggleVisibility
                    // component; the hit object is used only for its tag.
                    GameManager.GetInstance().GetComponent<ToggleVisibility>().ToggleVis();
                }
            }
            else if (hit.collider.CompareTag("ResetButton"))
            {
                if (Input.GetMouseButtonDown(0))
                {
                    Debug.Log("CROSSHAIR SAYS IT CLICKED A RESET BUTTON");
                    // resetButton must be assigned and carry a ResetManager; the hit object itself
                    // is used only for its tag.
                    resetButton.GetComponent<ResetManager>().ResetObjects();
                }
            }
            else if (hit.collider.CompareTag("RedButton") || hit.collider.CompareTag("BlueButton"))
            {
                if (Input.GetMouseButtonDown(0))    //Executes only if mouse click pressed 
                {
                    Debug.Log("CROSSHAIR SAYS IT CLICKED A RED OR BLUE BUTTON");
                    // Passes the tag string, "RedButton" or "BlueButton", to the ButtonInteraction
                    // two levels up so it can judge the answer. The guide then moves on whichever
                    // button was picked.
                    hit.collider.gameObject.transform.parent.parent.gameObject.GetComponent<ButtonInteraction>().ShowCorrectOrIncorrect(hit.collider.tag);    //checking if button was correct or incorrect
                    tourGuide.GetComponent<MoveAndReactAlongPath>().ExternallyMoveTourGuide();
                }
            }
            else if (hit.collider.CompareTag("BeginningButton"))
            {
                // Both intro scripts share this tag, so the handler is found by type rather than
                // by tag.
                if (Input.GetMouseButtonDown(0))
                {
                    // Try to get both scripts
                    object clickHandler = hit.collider.GetComponentInParent<ChangeTextOnClick>();
                    if (clickHandler == null)
                    {
                        clickHandler = hit.collider.GetComponentInParent<ChangeTextOnClickChem>();
                    }

                    // Invoke OnButtonClick on the found script
                    if (clickHandler is ChangeTextOnClick)
                    {
                        ((ChangeTextOnClick)clickHandler).OnButtonClick();
                    }
                    else if (clickHandler is ChangeTextOnClickChem)
                    {
                        ((ChangeTextOnClickChem)clickHandler).OnButtonClick();
                    }
                    else
                    {
                        // Reached when neither script is on the button or its ancestors; the click
                        // then has no other effect.
                        Debug.LogWarning("Neither ChangeTextOnClick nor ChangeTextOnClickChem component found.");
                    }
                }
            }
            else if (hit.collider.CompareTag("GuidedTourButton"))
            {
                if (Input.GetMouseButtonDown(0))
                {
                    Debug.Log("CROSSHAIR SAYS USER WANTS GUIDED TOUR");

                    // Only closes the choice panel; the tour guide and intro stay active, unlike
                    // the free-exploration branch below.
                    hit.collider.gameObject.transform.parent.parent.gameObject.SetActive(false);    //hiding the textbox around the button
                }
            }
            else if (hit.collider.CompareTag("ExpButton"))
            {
                if (Input.GetMouseButtonDown(0))
                {
                    Debug.Log("CROSSHAIR SAYS USER WANTS FREE EXPLORATION");
                    // Turning off the guide and the guided intro leaves the player to roam freely.
                    tourGuide.SetActive(false);
                    ui_guidedTourIntro.SetActive(false);
                    // Same two-level rule as the other panel buttons: the grandparent is the panel
                    // that gets hidden.
                    hit.collider.gameObject.transform.parent.parent.gameObject.SetActive(false);    //hiding the textbox around the button
                }
            }
        }

        // Change crosshair color when holding down left mouse button
        if (Input.GetMouseButton(0))
        {
            // GetMouseButton stays true while the button is held, unlike GetMouseButtonDown, so
            // the tint lasts the whole press. This block runs every frame whether or not the ray
            // hit anything.
            if (crosshairImage != null)
            {
                crosshairImage.color = holdDownColor;
            }
        }
        else
        {
            if (crosshairImage != null)
            {
                // Restored on the first frame after release.
                crosshairImage.color = normalColor;
            }
        }
    }
    /// <summary>
    /// Returns the text between the first '(' and the first ')', trimmed, so "Pump (PU-53)" gives
    /// "PU-53". The result is matched exactly against description keys, so the bracketed text in
    /// object names must equal those keys.
    /// </summary>
    private string GetPartName(string objName)
    {
        // Extract the part name within parentheses, if present
        int startIndex = objName.IndexOf('(');
        int endIndex = objName.IndexOf(')');

        // A name missing either bracket yields an empty key, which then goes through the normal
        // lookup and usually ends with the blank description.
        if (startIndex != -1 && endIndex != -1)
        {
            // The start is one past '(' and the length leaves out both brackets: for "A (PU-12)",
            // startIndex 2 and endIndex 8 give Substring(3, 5), which is "PU-12".
            return objName.Substring(startIndex + 1, endIndex - startIndex - 1).Trim();
        }
        else
        {
            return "";
        }
    }

    // Method to get description based on the part key
    private string GetDescription(string partKey)
    {
        // When the asset is present it replaces the dictionary entirely, even for keys the asset
        // lacks.
        if (partDescriptionsData != null)
        {
            //I don't make a new list because this would be bad for performance
            foreach (PartDescriptions partDescription in partDescriptionsData.partDescriptions)
            {
                // Linear scan with an exact, case-sensitive match; the first entry with the key
                // wins, so a repeated key in the asset resolves to its earlier entry.
                if (partDescription.partKey == partKey)
                {
                    return partDescription.description;
                }
            }
            //if it reaches this dead end, there was no description for that part
            Debug.LogWarning("Description for part key '" + partKey + "' not found.");
            // A single space, so the info box is still created with a blank-looking description.
            return " ";
        }
        else
        {
            // Lookup description in the dictionary
            string desc;
            // TryGetValue reports a missing key instead of throwing as the indexer would.
            if (descriptions.TryGetValue(partKey, out desc))
            {
                // Match found, return the description
                return desc;
            }
            else
            {
                // No match found, handle accordingly
                Debug.LogWarning("Description for part key '" + partKey + "' not found.");
                // Same blank result as the asset path, so both paths behave alike for unknown
                // parts.
                return " "; // Or another message indicating that no description was found
            }
        }
    }

    private void ShowInfoBox(Vector3 hitPoint, string partName, string description)
    {
        // Without a prefab nothing can be shown, so the error is logged and the click is ignored.
        if (infoBoxPrefab == null)
        {
            Debug.LogError("InfoBoxPrefab not set!");
            return;
        }

        // Separate from maxDistance: with maxDistance at 10, a part hit 6 units away passes the
        // raycast but is turned away here.
        if (Vector3.Distance(Camera.main.transform.position, hitPoint) > 5f)
        {
            // Object is too far away, don't show info box
            return;
        }

        // Instantiate the info box prefab
        GameObject infoBox = Instantiate(infoBoxPrefab);
        // Every click makes a new box; nothing in this method removes earlier ones.
        infoBox.SetActive(true);

        // Calculate the position closer to the camera while keeping the info box attached to the sphere
        Vector3 direction = mainCamera.transform.forward; // Camera's forward direction
        // Moves the box 0.5 units back along the camera's forward axis, toward the viewer. With
        // the camera facing +z, a hit at z = 3 puts the box at z = 2.5, in front of the surface
        // rather than inside it.
        infoBox.transform.position = hitPoint - (direction * 0.5f); // Adjust the distance as needed
        infoBox.transform.LookAt(mainCamera.transform.position); // Look at the camera
        // LookAt points the box's forward axis at the camera; the 180° turn about Y leaves it
        // pointing away from the camera.
        infoBox.transform.Rotate(0, 180, 0); // Rotate to face the camera directly

        // Set the text of the info box
        InfoBoxController controller = infoBox.GetComponent<InfoBoxController>();
        if (controller != null)
        {
            // The header shows the full GameObject name, since partName is the raw hit name rather
            // than the extracted key, followed by the looked-up description.
            controller.SetText("Equipment: " + partName + "\n" + "Description: " + description);

            // Pass the hitPoint to the StartTrackingDistance method
            controller.StartTrackingDistance(hitPoint, 5f); // Assuming max distance is 5f
        }
    }

    //dictionary is only here as a backup.
    private void PopulateDictionary()
    {
        //adding each part's key identifier with their description
        //adding each key's description

        descriptions.Add("PU-53", "The final product of this process is a solution of ClO2 in cold water generated in the ClO2 absorption tower. This pump pumps the solution to large storage tanks from where it is withdrawn by the bleach plant to bleach (whiten) the fibres. \n\n Le produit final de ce processus est une solution de ClO2 dans l’eau très froide, générée dans la tour d’absorption de ClO2. Cette pompe pompe la solution vers des réservoirs de stockage d'où elle est extraite par l'usine de blanchiment pour blanchir les fibres.");
        // Keys must be unique, because Dictionary.Add throws on a duplicate and would stop Start
        // before it finishes. Each key must also equal the bracketed part of an object name for
        // GetPartName to reach it.
        descriptions.Add("GL-43", "The generator loop is a large pipe connecting the body of the crystallizer to the reboiler that evaporates the water that comes in with the sodium chlorate and helps create the saltcake crystals. It is the pipe into which all reagents are introduced to generate ClO2. \n\n La boucle du générateur est un gros tuyau reliant le corps du cristalliseur au rebouilleur qui évapore l'eau entrant avec le chlorate de sodium et contribue à créer les cristaux de sulfate de sodium. C'est le tuyau dans lequel sont introduits tous les réactifs pour générer du ClO2.");
        descriptions.Add("HE-44", "The reboiler evaporates the water and ClO2 produced in the generator. Water vapour is condensed in the condenser and flows with the ClO2 vapour to the ClO2 absorption tower to generate the ClO2 solution. \n\n Le rebouilleur évapore l'eau et le ClO2 produits dans le générateur. La vapeur d'eau est condensée dans le condenseur et s'écoule avec la vapeur de ClO2 vers la tour d'absorption de ClO2 pour générer la solution de ClO2.");
        descriptions.Add("BL-63", "This fan removes any non-condensable gases that could not be recovered from the vent scrubber and pushes them to atmosphere through a chimney. \n\n Ce ventilateur élimine les gaz non condensables qui ne sont pas récupérés de l’épurateur d’évent et les envoie dans l'atmosphère.");
        // Each description holds the English text, a blank line, then the French text, and the
        // info box shows both as one block.
        descriptions.Add("FL-13", "These filters remove suspended solids and undissolved sodium chlorate crystals from the solution before it is injected into the ClO2 generator to prevent plugging of the evaporator reboiler tubes. Two filters are required. When one plugs up with solids the second one is activated and the first one cleaned. \n\n Ces filtres éliminent les matières en suspension et les cristaux de chlorate de sodium non dissous avant que la solution ne soit injectée dans le générateur de ClO2 pour éviter le colmatage des tubes du rebouilleur de l'évaporateur. Un filtre est en fonctionnement et l'autre en attente.");
        descriptions.Add("FL-23", "These filters remove suspended solids and dirt from the acid before it is injected into the ClO2 generator to prevent plugging of the evaporator reboiler tubes. Two filters are required. When one plugs up with solids the second one is activated and the first one cleaned. \n\n Ces filtres éliminent les matières en suspension dans l'acide avant qu'il ne soit injecté dans le générateur de ClO2 pour éviter le colmatage des tubes du rebouilleur de l'évaporateur. Un filtre est en fonctionnement et l'autre en attente.");
        descriptions.Add("TK-24", "Excess Sulphuric acid is pumped from storage tank to the head tank to maintain a constant pressure on the control valve that controls the acid feed to the ClO2 generator and guarantees a constant flowrate. The excess acid overflows back by gravity from the top of the head tank to the supply tank. \n\n Un débit important d'acide est pompé du réservoir de stockage vers le réservoir de tête pour maintenir une pression constante sur la vanne qui contrôle l'alimentation en acide du générateur de ClO2 et pour garantir un débit constant. L'excès déborde vers le réservoir d'alimentation.");
        descriptions.Add("TK-14", "Excess Sodium chlorate is pumped from storage tank to the head tank to maintain a constant pressure on the control valve that controls the chlorate feed to the ClO2 generator and guarantees a constant flowrate. The excess chlorate overflows back by gravity from the top of the head tank to the supply tank. \n\n Un débit important de chlorate de sodium est pompé du réservoir de stockage vers le réservoir de tête pour maintenir une pression constante sur la vanne qui contrôle l'alimentation en chlorate du générateur de ClO2 et garantir un débit constant. L'excès de chlorate déborde vers le réservoir d'alimentation.");
        descriptions.Add("FL-33", "These filters remove suspended solids and dirt from the methanol before it is injected into the ClO2 generator to prevent plugging of the evaporator reboiler tubes. Two filters are required. When one plugs up with solids the second one is activated and the first one cleaned. \n\n Ces filtres éliminent les matières en suspension dans le méthanol avant qu'il ne soit injecté dans le générateur de ClO2 pour éviter le colmatage des tubes du rebouilleur de l'évaporateur. Un filtre est en fonctionnement et l'autre en attente.");
        descriptions.Add("HE-55", "The barometric condenser condenses the steam that is used in the ejectors that creates a vacuum in the ClO2 absorption tower and in the slurry filter. Otherwise, the steam would exit the ejectors as vapour and fill the room with moisture. The vacuum in the absorption tower is required to maintain the desired pressure and temperature and avoid explosions due to high T and P. The vacuum in the slurry filter helps separate. the saltcake crystals from the carrying solution coming out of the ClO2 generator. \n\n Ce condenseur condense la vapeur utilisée dans les éjecteurs pour créer un vide dans la tour d'absorption de ClO2 et dans le filtre de sulfate de sodium (saltcake). Cela empêche la vapeur de sortir des éjecteurs sous forme de vapeur et de remplir la pièce d'humidité.");
        descriptions.Add("HE-51", "The cooler condenses the water vapour formed in the generator and discharges the condensed water vapour and the ClO2 gas to the ClO2 absorption tower to produce the final ClO2 solution product. \n\n Le refroidisseur condense la vapeur d'eau formée dans le générateur et évacue la vapeur d'eau condensée et le gaz ClO2 vers la tour d'absorption de ClO2 pour produire la solution finale de ClO2.");
        descriptions.Add("EJ-76", "This ejector pulls a vacuum in the centre of the saltcake slurry filter drum to accelerate the filtering process. \n\n Cet éjecteur crée un vide au centre du tambour filtrant du sulfate de sodium (saltcake) pour accélérer le processus de filtrage.");
        descriptions.Add("EJ-54", "This steam ejector pulls a vacuum on the ClO2 absorption tower to maintain the ClO2 generator under negative pressure, enhance the conversion reaction and avoid operating in an explosive pressure range. The generator operates at around 100mm Hg pressure. \n\n Cet éjecteur de vapeur crée un vide sur la tour d'absorption de ClO2 pour maintenir le générateur de ClO2 sous pression négative, améliorer la réaction de conversion et éviter de fonctionner dans une plage de pression explosive. Le générateur fonctionne à une pression d’environ 100 mm Hg.");
        descriptions.Add("FL-72", "This filter separates the sodium sulphate (saltcake) crystals produced in the generator from the carrying liquor. The filter is a drum rotating in a vat containing liquor and crystals. Vacuum created in the drum center by a steam ejector pulls the liquor through the drum filter cloth while the crystals adhere to the drum cloth and are scrapped off and dropped into a dissolving tank and the solution pumped to the pulp mill. \n\n Ce filtre sépare les cristaux de sulfate de sodium (Na2SO4 ou saltcake) produits dans le générateur de la liqueur transporteuse. Le filtre est un tambour tournant dans une cuve contenant de la liqueur et des cristaux. Le vide créé au centre du tambour par un éjecteur à vapeur aspire la liqueur à travers le tissu filtrant du tambour tandis que les cristaux adhèrent au tissu du tambour et tombent dans un réservoir de dissolution. La solution ainsi produite est pompée vers l'usine de pâte à papier.");
        descriptions.Add("CY-71", "The hydroclone concentrates the solution carrying the crystals to the slurry filter by centrifugal force to reduce the liquid load on the filter. \n\n L'hydroclone concentre la solution transportant les cristaux vers le filtre de sulfate de sodioum par force centrifuge pour réduire la charge liquide sur le filtre.");
        descriptions.Add("PU-12", "This pump pumps the sodium chlorate solution from storage to the ClO2 generator, via the sodium chlorate filters and head tank. \n\n Cette pompe pompe la solution de chlorate de sodium du réservoir de stockage vers le générateur de ClO2, via les filtres de chlorate de sodium et le réservoir de tête");
        descriptions.Add("PU-22", "This pump pumps the sulphuric acid from storage to the ClO2 generator, via the sulphuric acid filters and head tank. \n\n Cette pompe pompe l'acide sulfurique du réservoir de stockage vers le générateur de ClO2, via les filtres à acide sulfurique et le réservoir de tête.");
        descriptions.Add("PU-82", "This pump pumps the cold ClO2 solution from storage to the bleach plant. \n\n Cette pompe pompe la solution froide de ClO2 des réservoirs de stockage vers l’atelier de blanchiment.");
        descriptions.Add("PU-32", "This pump pumps the methanol to the ClO2 generator. \n\n Cette pompe pompe le méthanol du réservoir de stockage, via les filtres de méthanol, vers le générateur de ClO2.");
        descriptions.Add("PU-46", "This pump returns the steam condensate from the reboiler to the boiler house. \n\n Cette pompe renvoie les condensats de vapeur du rebouilleur vers la chaufferie.");
        descriptions.Add("PU-42", "This pump creates a circular motion by which the reactants are fed from the crystallizer into the reboiler. The flowrate is maintained high to avoid evaporating water inside the reboiler tubes and coating them with saltcake crystals, which could block them. Water evaporation in the reboiler is  prevented by extra pressure caused by the liquid level in the pipe above the reboiler, between the reboiler and the generator. Water conversion into steam (flashing) happens in the generator body itself. \n\n Cette pompe crée un mouvement circulaire par lequel les réactifs sont acheminés du cristalliseur vers le rebouilleur. Le débit est maintenu élevé pour éviter l'évaporation de l'eau à l'intérieur des tubes du rebouilleur et leur colmatage en cristaux de sel qui pourraient les bloquer. L'évaporation de l'eau dans le rebouilleur est supprimée par la pression supplémentaire provoquée par le niveau de liquide dans le tuyau au-dessus du rebouilleur, entre le rebouilleur et le générateur. L’évaporation de l'eau se produit dans le corps du générateur lui-même");
        descriptions.Add("PU-48", "When the system needs to be shut down for maintenance or scheduled holidays, the valuable generator contents are transferred by this pump to the dump tank. \n\n Lorsque le système doit être arrêté pour des raisons d’entretien ou d’arrêts planifiés, le contenu du générateur est transféré par cette pompe vers le réservoir de décharge pour en éviter le gaspillage.");
        descriptions.Add("PU-47", "Part of the slurry recirculating in the generator loop is pumped to the saltcake filter to remove the saltcake crystals produced during the reaction to generate ClO2. Not all the slurry is filtered, just enough to remove the crystals produced at any one time. A lot of crystals keep on circulating in the loop on a continuous basis. \n\n Une partie du débit recirculant dans la boucle du générateur est pompée vers le filtre à sulfate de sodium (saltcake) pour en séparer les cristaux de sulfate de sodium produits lors de la réaction pour générer du ClO2. Tout le débit n'est pas filtré, juste assez pour éliminer les cristaux produits. Un grand débit de cristaux continu de circuler dans la boucle de manière continue.");
        descriptions.Add("PU-92", "This pump returns the dump tank contents to the generator following a plant restart. \n\n Cette pompe renvoie le contenu du réservoir de vidange au générateur lors d'un redémarrage de l'usine.");
        descriptions.Add("PU-75", "This pump transfers the saltcake solution prepared in the saltcake mixing tank to the pulp mill, where the saltcake is used as one of the cooking chemicals to extract fibres from wood chips. This saltcake must first be converted from sodium sulphate to sodium sulphide in the “chemical recovery process” of the pulp mill. \n\n Cette pompe transfère la solution de sulfate de sodium du réservoir de mélange vers l'usine de pâte à papier, où le sulfate de sodium est utilisé pour extraire les fibres des copeaux de bois, après avoir été converti du sulfure de sodium en sulfure de sodium dans l’atelier de récupération chimique» de l'usine de pâte à papier.");
        descriptions.Add("TR-52", "ClO2 gas from the generator is absorbed in very cold water (4°C) in a tall counter-current absorption tower. The gas is introduced at the bottom of the tower just above the space occupied by the final ClO2 solution. Water is introduced at the top. Other gases that may contain ClO2 are also introduced into the middle of the tower to absorb the ClO2. \n\n Le gaz ClO2 provenant du générateur est absorbé dans de l'eau très froide (4°C) dans une haute tour d'absorption à contre-courant. Le gaz est introduit en bas de la tour juste au-dessus de l'espace occupé par la solution finale de ClO2. L'eau froide est introduite par le haut. D'autres gaz pouvant contenir du ClO2 sont également introduits au milieu de la tour pour en absorber le ClO2.");
        descriptions.Add("TR-61", "The gas leaving the top of the ClO2 absorption tower may still contain some residual ClO2. It is piped to a secondary scrubber to collect the remaining ClO2. Le gaz sortant du sommet de la tour d’absorption de ClO2 peut encore contenir du ClO2 résiduel. Il est acheminé vers un épurateur secondaire pour collecter le ClO2 résiduel.");
        descriptions.Add("TK-11", "This tank holds the sodium chlorate solution used in the generation of ClO2. \n\n Ce réservoir contient la solution de chlorate de sodium utilisée dans la génération de ClO2.");
        descriptions.Add("TK-21", "This tank holds the concentrated sulphuric acid used in the generation of ClO2. \n\n Ce réservoir contient l'acide sulfurique concentré utilisé dans la génération de ClO2.");
        descriptions.Add("TK-81", "These tanks hold the cold ClO2 solution that will be used in the bleach plant to whiten paper fibres. \n\n Ces réservoirs contiennent la solution froide de ClO2 qui sera utilisée dans l'atelier de blanchiment pour blanchir les fibres avant d’en faire du papier.");
        descriptions.Add("TK-45", "To ensure that the steam condensate collected from the reboiler has sufficient pressure to reach its destination at the boiler house, it is collected in this tank and pumped at the necessary pressure to its destination. \n\n Ce réservoir récupère les condensats de vapeur du rebouilleur et alimente la pompe qui renvoie les condensats vers la chaufferie.");
        descriptions.Add("TK-31", "This tank holds the methanol used in the generation of ClO2. \n\n Ce réservoir contient le méthanol utilisé dans la génération de ClO2.");
        descriptions.Add("TK-91", "When the system needs to be shut down for maintenance or scheduled holidays, the valuable generator contents are transferred to the dump tank until the system is ready to start-up again; then the contents are pumped back into the generator. \n\n Lorsque le système doit être arrêté pour des raisons d’entretien ou d’arrêts planifiés, le contenu du générateur est transféré vers le réservoir de décharge jusqu'à ce que le système soit prêt à redémarrer ; le contenu est ensuite repompé vers le générateur.");
        descriptions.Add("TK-73", "This tank is connected to a vacuum ejector that pulls a vacuum on the centre of the slurry filter drum and to the centre of the rotating drum of the slurry filter. It helps create a vacuum in the centre of the drum and also separates the filtered liquor from any entrained air or gas. \n\n Ce réservoir est relié à un éjecteur qui fait le vide au centre du tambour filtrant et au centre du tambour rotatif du filtre de cristaux de sulfate de sodium (saltcake). Il permet de créer un vide au centre du tambour, d'aspirer la liqueur filtrée à travers le tissu filtrant et de la séparer de tout air entraîné.");
        descriptions.Add("TK-74", "The sodium sulphate (saltcake) crystals separated from their mother liquor drop through a chute into the mixing tank, where they are dissolved in hot water and the solution pH adjusted (if necessary) by the addition of caustic soda. A mixer keeps the suspension in motion and accelerates the dissolution of the crystals in the hot water. Any vapours or gases generated in this tank are withdrawn piped to the ClO2 vent scrubber for elimination. \n\n Les cristaux de sulfate de sodium (Na2SO4 ou saltcake) séparés de leur liqueur mère tombent par une goulotte dans la cuve de mélange, où ils sont dissous dans de l'eau chaude et le pH de la solution est ajusté (si nécessaire) par ajout de soude caustique. Un mélangeur maintient la suspension en mouvement. Toutes les vapeurs ou gaz générés dans ce réservoir sont évacués vers l'épurateur d’évent pour élimination du ClO2.");
        descriptions.Add("TK-56", "The pipe from the barometric condenser is immersed in water in the seal pot and prevents backflow of air into the ClO2 absorber and into the generator should the flow of steam to the ejector be interrupted. \n\n Le tuyau du condenseur barométrique est immergé dans l'eau dans le pot d'étanchéité pour empêcher le reflux d'air vers l'absorbeur de ClO2 et annuler le vide requis.");
        descriptions.Add("TK-64", "The pipe from the vent scrubber is immersed in water in the seal pot and prevents backflow of air into the all the pipes connected to the vent scrubber should the exhaust fan stop working. \n\n Le tuyau de l'épurateur d'évent est immergé dans l'eau dans le pot d'étanchéité pour empêcher le reflux d'air dans l'épurateur d'évent et annuler le vide requis.");
        descriptions.Add("TK-49", "Water stored in the emergency tank is dumped quickly and automatically in the generator to quench (kill) the reaction when there is a risk of explosion due to overheating or pressurizing the generator contents. \n\n L'eau stockée dans le réservoir de secours est déversée rapidement et automatiquement dans le générateur pour éteindre (tuer) la réaction en cas de risque d'explosion dû à une surchauffe ou à une mise sous pression du contenu du générateur.");
        descriptions.Add("RX-41", "The generator is a large vessel half of which contains the chemicals that react to produce ClO2 and the other half is a vapour separation area, where evaporated water and ClO2 gas separate from the  solution in the bottom part of the vessel. The solution is pumped from the bottom of the generator through a reboiler to boil off water and help separate ClO2 from the slurry. \n\n Le générateur est un grand récipient dont la moitié contient les produits chimiques qui réagissent pour produire du ClO2 et l'autre moitié est une zone de séparation des vapeurs, où l'eau évaporée et le ClO2 gazeux se séparent de la solution dans la partie inférieure du récipient. La solution est pompée du bas du générateur à travers un rebouilleur pour faire bouillir l'eau et aider à séparer le ClO2 de la boue.");
        // These entries are read only when the Resources asset is missing; a part added here also
        // needs an entry in that asset to show when the asset loads.
        descriptions.Add("PU-61", "This pump pumps excess ClO2 gas from the Vent Scrubber to the ClO2 absorption tower. \n\n Cette pompe pompe l'excès de gaz ClO2 du Epurateur des évents des réservoirs de ClO2 vers la tour d'absorption de ClO2.");
    }
}
