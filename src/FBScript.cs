/*
 * Initializes the Facebook SDK when the component wakes, and starts a login with publish
 * permissions when FBLogar is called. The login result goes to HandleResult, which records a
 * status and response text. On success it sends two Graph API requests. The /me profile callback
 * copies the user's name into txNome, and the large-picture callback turns the returned texture
 * into the sprite of the Avatar image. The nome and avatar flags are set once each callback has
 * applied its data.
 */
using UnityEngine;
using UnityEngine.UI;
using Facebook.Unity;
using System.Collections;
using System.Collections.Generic;

public class FBScript : MonoBehaviour
{
    /// <summary>
    /// Holds the decoded /me response from HandleUserName; only its "name" entry is read.
    /// </summary>
    IDictionary<string, object> profile;
    /// <summary>
    /// Set true by ProfilePhotoCallback and HandleUserName respectively, after each has applied its
    /// data.
    /// </summary>
    protected bool avatar, nome;
    private Texture2D profilePic;
    private Image pic;

    public Text BtFBLogar;
    public Text BtFBConvidar;
    public Text BtFBCurtir;
    public Text TbFBNome;
    public InputField ifNome;
    public GameObject Avatar;
    public InputField txNome;
    public Text txSobreNome;
    public Text txIdade;


    private string shareLink = "https://www.facebook.com/example.game.page/";
    private string shareTitle = "Super Bolsomito Bros - O Jogo";
    private string shareDescription = "Jogue Agora - O Temivel Luladao esta a solta, somente Bolsomito...";
    private string shareImage = "http://i.imgur.com/example.jpg";

    // Awake function from Unity's MonoBehavior
    void Awake()
    {
        // Init is asynchronous: OnInitComplete runs later, and OnHideUnity runs whenever the SDK
        // reports that the game is being shown or hidden.
        FB.Init(OnInitComplete, OnHideUnity);
        Status = "FB.Init() called with " + FB.AppId;
    }

    protected Texture2D LastResponseTexture { get; set; }

    public string LastResponse
    {
        get
        {
            return this.lastResponse;
        }
        set
        {
            this.lastResponse = value;
        }
    }
    private string lastResponse = string.Empty;

    /// <summary>
    /// Gets or sets the status.
    /// </summary>
    /// <value>The status.</value>
    public string Status
    {
        get
        {
            return this.status;
        }

        set
        {
            this.status = value;
        }
    }

    /// <summary>
    /// The status.
    /// </summary>
    private string status = "Ready";


    // Start is called before the first frame update
    void Start()
    {


    }

    // Update is called once per frame
    void Update()
    {
    }

    /// <summary>
    /// Raises the init complete event.
    /// </summary>
    private void OnInitComplete()
    {
        string logMessage = string.Format(
            "OnInitCompleteCalled IsLoggedIn='{0}' IsInitialized='{1}'",
            FB.IsLoggedIn,
            FB.IsInitialized);
        Debug.Log(logMessage);
    }

    /// <summary>
    /// Raises the hide unity event.
    /// </summary>
    /// <param name="isGameShown">If set to <c>true</c> is game shown.</param>
    private void OnHideUnity(bool isGameShown)
    {
        this.Status = "Success - Check logk for details";
        this.LastResponse = string.Format("Success Response: OnHideUnity Called {0}\n", isGameShown);
        Debug.Log("Is game shown: " + isGameShown);
    }

    // All results from fb api call
    void HandleResult(IResult result)
    {
        if (result == null)
        {
            LastResponse = "Null Response\n";
            Debug.Log(LastResponse);
            return;
        }

        // Cleared before the result is classified; none of the branches below assigns a new
        // texture.
        LastResponseTexture = null;

        // Some platforms return the empty string instead of null.
        if (!string.IsNullOrEmpty(result.Error))
        {
            // Errors are tested first, so a result carrying both an error and a cancel flag is
            // reported as an error.
            Status = "Error - Check log for details";
            LastResponse = "Error Response:\n" + result.Error;
            Debug.Log(result.Error);
        }
        else if (result.Cancelled)
        {
            Status = "Cancelled - Check log for details";
            LastResponse = "Cancelled Response:\n" + result.RawResult;
            Debug.Log(result.RawResult);
        }
        else if (!string.IsNullOrEmpty(result.RawResult))
        {
            // A result with no error, no cancel flag and an empty RawResult matches no branch, so
            // Status and LastResponse stay as they were and no profile data is fetched.
            Status = "Success - Check log for details";
            LastResponse = "Success Response:\n" + result.RawResult;
            // These two requests run independently, and their callbacks may complete in either
            // order.
            FB.API("/me", HttpMethod.GET, HandleUserName);
            FB.API("/me/picture?type=large", HttpMethod.GET, ProfilePhotoCallback);
            Debug.Log("Success - Check log for details \n" + result.RawResult);
        }
    }
    void ProfilePhotoCallback(IGraphResult result)
    {
        // On failure or a missing texture it returns without touching Avatar, so avatar stays
        // false.
        if (!string.IsNullOrEmpty(result.Error) || result.Texture == null)
        {
            return;
        }

        Avatar.SetActive(true);
        pic = Avatar.GetComponent<Image>();
        // Crops a 200 by 200 pixel region starting at the texture's bottom-left corner, and places
        // the sprite's pivot at that same corner.
        pic.sprite = Sprite.Create(result.Texture,new Rect(0f,0f,200f,200f), new Vector2(0f,0f));
        avatar = true;

    }

    void HandleUserName(IResult result)
    {
        if (result == null || result.ResultDictionary == null)
        {
            LastResponse = "Null Response\n";
            Debug.Log(LastResponse);
            return;
        }
        profile = result.ResultDictionary;
        // The dictionary indexer throws if the response has no "name" key, and nome then stays
        // false.
        string nameProfile = profile["name"].ToString();
        txNome.text = nameProfile;
        nome = true;
        Debug.Log(result.RawResult);
    }

    /// <summary>
    /// Logs in with publish permissions.
    /// </summary>
    public void FBLogar()
    {
        // HandleResult is the callback, so a successful login is what triggers the name and
        // picture requests.
        FB.LogInWithPublishPermissions(new List<string>() { "publish_actions" }, HandleResult);
    }
}
