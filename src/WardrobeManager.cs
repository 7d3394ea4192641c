using UnityEngine;

/// <summary>
/// The wardrobe mode: its canvas, and the wardrobe's item containers (clothes set on the
/// character's materials), which go back to their selected item on leaving.
/// </summary>
public class WardrobeManager : MonoBehaviour, IGameManager
{
    private ManagerStatus _status;
    public ManagerStatus status
    {
        get { return _status; }
        private set { _status = value; }
    }

    public GameObject wardrobeCanvas;
    public InstantiateItems[] wardrobeContainers;
    public bool isActiveWarderobe;

    public void Startup()
    {
        isActiveWarderobe = false;
        status = ManagerStatus.Started;
        MelvoNorCall.GetInstance().logi("WardrobeManager Startup");
    }

    /// <summary>
    /// The canvas is hidden only here, after every Awake of the scene, so containers placed under
    /// it have read their saved selection and dressed the character.
    /// </summary>
    public void Start()
    {
        if (!isActiveWarderobe)
        {
            wardrobeCanvas.SetActive(false);
        }
    }

    /// <summary>
    /// Entering shows the wardrobe canvas instead of the player UI; leaving does the reverse, closes
    /// the item panel the containers opened and puts every container back to its selection.
    /// </summary>
    public void WardrobeMode(bool isActive)
    {
        MelvoNorCall.GetInstance().logi("WardrobeManager WardrobeMode isActive:" + isActive.ToString());
        isActiveWarderobe = isActive;
        wardrobeCanvas.SetActive(isActive);
        Managers.Arrangement.playerUI.SetActive(!isActive);
        if (isActive)
        {
            Managers.Player.anim.Play("Wardrobe Iddle");
        }
        else
        {
            Managers.Arrangement.arrangementPanel.SetActive(false);
            VracajNormalno();
            Managers.Player.anim.Play("1_Idle");
        }
    }

    /// <summary>
    /// Puts every wardrobe container back to its selected item and saves it, discarding an item
    /// only being tried on. A container that has not woken yet has shown nothing, so it is skipped.
    /// </summary>
    public void VracajNormalno()
    {
        for (int i = 0; i < wardrobeContainers.Length; i++)
        {
            InstantiateItems _instanciateItems = wardrobeContainers[i];

            if (_instanciateItems != null && _instanciateItems._items != null && _instanciateItems._items.Count > 0)
            {
                _instanciateItems.InstantiateSelectedItem();
                _instanciateItems.SaveItemsUsed();
            }
        }
    }
}
