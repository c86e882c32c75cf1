/*
 * Runs a puzzle board of tiles driven by mouse input and a 2D raycast. Clicks pick a first tile
 * and then two more, each a neighbour of those already picked, and highlight them. A drag of more
 * than 15 pixels between two of the picked tiles rotates all three positions with iTween. It also
 * swaps their slots in listGameObjects so the list keeps matching the board. The picks are then
 * cleared, and checkWin runs 0.4 s later and compares slots against strWinPos. Once isWinGame or
 * isSuffle is set, Update ignores all input.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
public class NewTouchManager : MonoBehaviour
{
    private float guiHeight;
    private float guiWidth;
    private float guiDepth;
    private float buttonSize;
    private float orthoSize;

    /// <summary>
    /// Largest world distance allowed between picked tiles; together with the 0.5 lower bound it
    /// admits only nearby tiles and rejects the same tile (distance 0).
    /// </summary>
    private float _distance = 0.9f;

    private GameObject _parent;
    private GameObject _child1;
    private GameObject _child2;
    List<GameObject> hexa;

    private GameObject clockArrow;

    private GameObject start, end;



    private float delta;

    private Vector3 startPos, endPos;

    private bool isDrag;

    private int rndIndex1, rndIndex2;

    /// <summary>
    /// Tiles ordered by board slot; checkWin looks up indices here, so changePositions must keep it
    /// in step with the moved tiles.
    /// </summary>
    List<GameObject> listGameObjects;

    private bool isWinGame;
    private bool isSuffle;

    public TextAsset[] levels;
    private List<GameObject> yellowObjects;
    private List<GameObject> blackObjects;
    public GameObject prefebBlack, prefebYellow, prefebBlue;
    public GUISkin menuSkin;
    public Material selectedBlack;
    public Material selectedYellow;
    public Material normalBlack;
    public Material normalYellow;
    private GUIStyle style;

    public float intTime = 60.0f;

    private string strTimeMessage = string.Empty;
    /// <summary>
    /// Comma-separated slot indices whose tiles must all carry tag "1" for a win.
    /// </summary>
    private string strWinPos = string.Empty;

    public int level;

    private string strLevelName = "Level";
    private int index;

    /// <summary>
    /// Sizes come from the orthographic camera: with orthographicSize 5 and aspect 0.5625, height
    /// is 10, width 5.625 and buttonSize 3.9375 (70% of the width).
    /// </summary>
    void Awake()
    {
        Camera.main.backgroundColor = new Color(27.0f / 255.0f, 34.0f / 255.0f, 43.0f / 255.0f);
        this.guiDepth = 1.0f;
        this.orthoSize = Camera.main.orthographicSize;
        this.guiHeight = this.orthoSize * 2.0f;
        this.guiWidth = this.guiHeight * Camera.main.aspect;
        this.buttonSize = this.guiWidth * 0.7f;
    }

    /// <summary>
    /// Scales all three prefabs to buttonSize / 5.1 on x and y, for example 3.9375 / 5.1 ≈ 0.772,
    /// with z set to 0.
    /// </summary>
    void setTileSize()
    {
        prefebBlue.transform.localScale = new Vector3(buttonSize / 5.1f, buttonSize / 5.1f, 0);
        prefebBlack.transform.localScale = new Vector3(buttonSize / 5.1f, buttonSize / 5.1f, 0);
        prefebYellow.transform.localScale = new Vector3(buttonSize / 5.1f, buttonSize / 5.1f, 0);
    }

    /// <summary>
    /// Which picks are already set decides what a click does: choose the first tile, add a
    /// neighbour, add a third tile, or begin a drag.
    /// </summary>
    void Update()
    {
        if (isWinGame || isSuffle)
            return;
        if (Input.GetMouseButtonDown(0))
        {
            RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);
            if (hit.collider != null)
            {
                // The first hit becomes the first pick; tag "1" gets selectedBlack and "0" gets
                // selectedYellow, and any other tag is picked without a highlight.
                if (!_parent)
                {
                    _parent = hit.collider.gameObject;
                    if (hit.collider.gameObject.tag == "1")
                    {
                        _parent.renderer.material = selectedBlack;
                    }
                    else if (hit.collider.gameObject.tag == "0")
                    {
                        _parent.renderer.material = selectedYellow;
                    }
                }

                else if (_parent && !_child1)
                {
                    float _distance1 = Vector3.Distance(_parent.transform.position, hit.collider.gameObject.transform.position);
                    // A hit outside the window (0.5, 0.9) is ignored and the current picks stay as
                    // they are.
                    if (_distance1 < _distance && _distance1 > 0.5f)
                    {
                        _child1 = hit.collider.gameObject;
                        if (hit.collider.gameObject.tag == "1")
                        {
                            _child1.renderer.material = selectedBlack;

                        }
                        else if (hit.collider.gameObject.tag == "0")
                        {
                            _child1.renderer.material = selectedYellow;
                        }
                    }
                }
                else if (_parent != null && _child1 != null && !_child2)
                {
                    float _distance1 = Vector3.Distance(_parent.transform.position, hit.collider.gameObject.transform.position);
                    float _distance2 = Vector3.Distance(_child1.transform.position, hit.collider.gameObject.transform.position);


                    // The third tile must be near both earlier picks, so the three form a tight
                    // triangle.
                    if (_distance1 < _distance && _distance2 < _distance && _distance1 > 0.5f && _distance2 > 0.5f)
                    {
                        _child2 = hit.collider.gameObject;

                        if (hit.collider.gameObject.tag == "1")
                        {
                            _child2.renderer.material = selectedBlack;

                        }
                        else if (hit.collider.gameObject.tag == "0")
                        {
                            _child2.renderer.material = selectedYellow;
                        }

                        // A fresh list holding the three picks lets changePositions find the tile
                        // that was neither the start nor the end of the drag.
                        hexa = new List<GameObject>();
                        hexa.Add(_parent);
                        hexa.Add(_child1);
                        hexa.Add(_child2);

                    }
                }
                else if (_parent && _child1 && _child2)
                {
                    // A drag starts only when the press lands on one of the three picked tiles; a
                    // press on any other tile does nothing.
                    RaycastHit2D _hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);

                    if (_hit.collider.gameObject == _parent || _hit.collider.gameObject == _child1 || _hit.collider.gameObject == _child2)
                    {
                        start = _hit.collider.gameObject;
                        isDrag = true;
                        startPos = Input.mousePosition;
                    }

                }

            }
            else
            {

                print("kkkkkkk");
                // A click on empty space clears every pick.
                resetAll();
            }
        }
        // On release, a swap needs a drag start on a picked tile, a release over a different
        // picked tile, and a screen distance over 15 pixels.
        if (Input.GetMouseButtonUp(0))
        {
            endPos = Input.mousePosition;

            if (start)
            {
                RaycastHit2D hit = Physics2D.Raycast(Camera.main.ScreenToWorldPoint(Input.mousePosition), Vector2.zero);

                if (hit.collider != null)
                {
                    if (hit.collider.gameObject == _parent || hit.collider.gameObject == _child1 || hit.collider.gameObject == _child2)
                    {

                        end = hit.collider.gameObject;
                        delta = Vector3.Distance(startPos, endPos);
                        if (isDrag && delta > 15 && start != end)
                        {
                            // isDrag is cleared only when a swap actually happens.
                            isDrag = false;
                            changePositions(start, end);
                        }

                    }
                }

            }
        }
    }

    /// <summary>
    /// The level badge is drawn at the bottom left at 1/1.25 of its texture size, or 1/1.5 from
    /// level 8 on, so a 200 px texture shows as 160 px or about 133 px.
    /// </summary>
    void OnGUI()
    {
        GUI.Label(new Rect(220.0f, 50.0f, 100.0f, 40.0f), this.strTimeMessage);
        GUI.Label(new Rect(50.0f, 100.0f, 100.0f,40.0f), Globals.currentLevel.ToString());
        GUI.Label(new Rect(50.0f, 200.0f, Screen.width, 40.0f), delta.ToString());

        style = this.menuSkin.GetStyle(strLevelName);
        float temp = 1.25f;
        if (Globals.currentLevel >= 8)
            temp = 1.5f;
        GUI.Label(new Rect(0, Screen.height - style.normal.background.height / temp, style.normal.background.width / temp, style.normal.background.height / temp), string.Empty, style);
    }

    /// <summary>
    /// Removing from and to leaves the third picked tile as hexa[0]; from moves to to's spot, to
    /// moves to that tile's spot, and that tile moves to from's spot.
    /// </summary>
    void changePositions(GameObject from, GameObject to)
    {
        hexa.Remove(from);
        hexa.Remove(to);
        if (hexa[0])
        {
            GameObject item = hexa[0];
            // from's position is stored before the tweens start, because from is about to be
            // moved.
            Vector3 _newVec = from.transform.localPosition;

            int _fromInd = listGameObjects.IndexOf(from);
            int _toInd = listGameObjects.IndexOf(to);
            int _cenInd = listGameObjects.IndexOf(item);
            GameObject _objtemp = listGameObjects[_fromInd];

            // The slots follow the move: if from, the third tile and to sit in slots 2, 4 and 5,
            // afterwards slot 2 holds the third tile, slot 4 holds to and slot 5 holds from.
            listGameObjects[_fromInd] = listGameObjects[_cenInd];
            listGameObjects[_cenInd] = listGameObjects[_toInd];
            listGameObjects[_toInd] = _objtemp;

            iTween.MoveTo(from, to.transform.localPosition, 0.1f);
            iTween.MoveTo(to, item.transform.localPosition, 0.1f);
            iTween.MoveTo(item, _newVec, 0.1f);
            print("llllll");
            resetAll();
            // The 0.4 s delay lets the 0.1 s tweens finish before the win check runs.
            Invoke("checkWin", 0.4f);
        }
    }

    /// <summary>
    /// Each pick gets its normal material for its tag and a white tint, then its reference is
    /// cleared; clearing start keeps a later mouse-up from trying a swap.
    /// </summary>
    void resetAll()
    {
        if (_parent)
        {
            if (_parent.tag == "1")
            {
                _parent.renderer.material = normalBlack;

            }
            else if (_parent.tag == "0")
            {
                _parent.renderer.material = normalYellow;
            }
            _parent.renderer.material.color = Color.white;
            _parent = null;
        }
        if (_child1)
        {
            if (_child1.tag == "1")
            {
                _child1.renderer.material = normalBlack;

            }
            else if (_child1.tag == "0")
            {
                _child1.renderer.material = normalYellow;
            }
            _child1.renderer.material.color = Color.white;
            _child1 = null;
        }
        if (_child2)
        {
            if (_child2.tag == "1")
            {
                _child2.renderer.material = normalBlack;

            }
            else if (_child2.tag == "0")
            {
                _child2.renderer.material = normalYellow;
            }
            _child2.renderer.material.color = Color.white;
            _child2 = null;
        }
        if (start)
        {
            start = null;
        }
    }

    /// <summary>
    /// Swaps two local positions at once, with no tween and no change to listGameObjects.
    /// </summary>
    void swype(GameObject obj1, GameObject obj2)
    {
        Vector3 temp = obj1.transform.localPosition;
        obj1.transform.localPosition = obj2.transform.localPosition;
        obj2.transform.localPosition = temp;
    }

    /// <summary>
    /// Each entry that parses as an int must index a tile tagged "1"; entries that don't parse are
    /// skipped, and the first mismatch stops the loop. With "0,4,8", the game is won only if slots
    /// 0, 4 and 8 all hold "1" tiles.
    /// </summary>
    void checkWin()
    {
        bool value = true;

        string[] wPos = this.strWinPos.Split(',');
        int n = 0;
        foreach(string str in wPos)
        {
            if(int.TryParse(str, out n))
            {
                if(listGameObjects[n].tag !="1")
                {
                    value = false;
                    break;
                }
            }
        }
        if(value)
        {
            // Setting this flag makes Update ignore all further input.
            this.isWinGame = true; 
        }
    }

    /// <summary>
    /// Random.Range with int bounds excludes 9, so draws come from slots 0 to 8; the loop keeps
    /// drawing until a tile falls in the distance window, and returns only if such a tile exists.
    /// </summary>
    private GameObject getNearestChild1(GameObject obj)
    {
        while (true)
        {

            GameObject child1 = listGameObjects[UnityEngine.Random.Range(0, 9)];
            float _distance1 = Vector3.Distance(obj.transform.position, child1.transform.position);
            if (_distance1 < _distance && _distance1 > 0.5f)
            {
                return child1;
            }
        }
    }

    /// <summary>
    /// Same random search as getNearestChild1, but the tile must be within the window of both given
    /// tiles.
    /// </summary>
    private GameObject getNearestChild2(GameObject obj1, GameObject obj2)
    {
        while (true)
        {
            GameObject child = listGameObjects[UnityEngine.Random.Range(0, 9)];
            float _distance1 = Vector3.Distance(obj1.transform.position, child.transform.position);
            float _distance2 = Vector3.Distance(obj2.transform.position, child.transform.position);
            if (_distance1 < _distance && _distance1 > 0.5f && _distance2 < _distance && _distance2 > 0.5f)
            {
                return child;
            }
        }
    }

}
