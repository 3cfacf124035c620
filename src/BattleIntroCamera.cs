/*
 * Drives the opening battle camera fly-through. Init hides the camera. InitEndAndBeginPlay shows
 * it, flips culling layers, makes it the billboard camera, turns off the battle and NGUI cameras
 * and starts the animator; on the zero level outside the editor it may also play a full-screen
 * movie. Update then watches animator layer 0: entering Play pauses battle time and resource
 * updates once, and a later return to Idle calls PlayEnd, which hands the final pose to the battle
 * camera and destroys this object.
 */
using UnityEngine;
using Tuner;
using Tuner.Data;
public class BattleIntroCamera : MonoBehaviour
{
    private Animator animator;
    private bool played = false;
    private Camera m_introCamera;
    private const bool m_isUseOp = true;
    private bool m_playingMovie;
    private bool m_movieHasStartGame;
    private GameObject m_dibanPanel;
    private void Update()
    {
        // The animator is fetched only in InitEndAndBeginPlay, so nothing is polled before the
        // intro starts.
        if (animator == null) {
            return;
        }
        // The played flag makes PlayFirstUpdate run once, and it stops the Idle state seen before
        // Play from ending the intro early.
        if (!played) {
            if (animator.GetCurrentAnimatorStateInfo(0).IsName("Play")) {
                PlayFirstUpdate();
            }
        }
        if (played) {
            if (animator.GetCurrentAnimatorStateInfo(0).IsName("Idle")) {
                PlayEnd();
            }
        }
    }
    /// <summary>
    /// Must run before InitEndAndBeginPlay, which uses the camera cached here.
    /// </summary>
    public void Init()
    {
        m_introCamera = gameObject.GetComponent<Camera>();
        m_introCamera.gameObject.SetActive(false);
    }
    public void InitEndAndBeginPlay()
    {
        animator = GetComponent<Animator>();
        m_introCamera.gameObject.SetActive(true);
        m_introCamera.depth = 1F;
        // XOR flips each layer: a layer the camera already drew is removed and one it did not draw
        // is added, so the result depends on the starting mask.
        m_introCamera.cullingMask = m_introCamera.cullingMask ^ LayerMask.GetMask(new string[] { "diban" });
        m_introCamera.cullingMask = m_introCamera.cullingMask ^ LayerMask.GetMask(new string[] { "NGUI" });
        m_introCamera.cullingMask = m_introCamera.cullingMask ^ LayerMask.GetMask(new string[] { "3dui" });
        ModuleAstarBattle battleModule = SingletonMgr.GetModuleMgr().GetModuleBattle();
        battleModule.GetBattleUIMgr().GetBattleIconMgr().SetBillBoardCamera(m_introCamera);
        m_introCamera.farClipPlane = 2000f;
        FrameUtil.AdjustmentCamera(m_introCamera);
        if (animator != null) {
            animator.SetBool("b_play", true);
        }
        battleModule.m_battleCamera.enabled = false;
        battleModule.GetBattleUIMgr().m_nguiCamera.enabled = false;
        battleModule.GetBattleUIMgr().m_nguiCamera.GetComponent<UICamera>().m_canUse = false;
        if (battleModule.GetIntoParam().m_isZeroLevel && !FrameUtil.IsEditor()) {
            string movieFileName = string.Empty;
            string tmpFilePath = string.Empty;
            if (FrameUtil.GetSDKSpecialBase().IsUseMovie()) {
                TDStruct.resources effectRes = TDRoot.getTable("resources").GetStruct<TDStruct.resources>(1);
                // Resource row 1 gives the movie path. Outer-package paths become a load URL, and
                // other paths drop their first character.
                if (LocationHelper.IsOutterPackage(effectRes.resource)) {
                    movieFileName = LocationHelper.GetLoadFileURL(effectRes.resource);
                } else {
                    string tmpPath = effectRes.resource.Substring(1);
                    movieFileName = tmpPath;
                }
                Debug.Log("PlayMovie " + movieFileName);
                bool isSuccess = Handheld.PlayFullScreenMovie(movieFileName, Color.black, FullScreenMovieControlMode.Hidden);
                // This flag is set whether or not playback succeeded, so OnApplicationPause reacts
                // to the next resume either way.
                m_playingMovie = true;
                if (isSuccess) {
                    Debug.Log("play movie success");
                    // On success, the intro camera and the dibanPanel stay hidden until
                    // OnApplicationPause sees the app resume.
                    m_introCamera.enabled = false;
                    GameObject panel = GameObject.Find("dibanPanel");
                    if (panel != null) {
                        m_dibanPanel = panel;
                        panel.SetActive(false);
                    }
                } else {
                    Debug.Log("play movie error");
                }
            }
        }
    }
    private void PlayFirstUpdate()
    {
        ModuleAstarBattle battleModule = SingletonMgr.GetModuleMgr().GetModuleBattle();
        // The OR adds 3dui back to the mask regardless of what the earlier XOR left.
        m_introCamera.cullingMask = m_introCamera.cullingMask | LayerMask.GetMask(new string[] { "3dui" });
        FrameUtil.GetResRoot().PauseUpdate(true);
        played = true;
        battleModule.GetTimeControl().SetPause();
    }
    public void PlayEnd()
    {
        ModuleAstarBattle battleModule = SingletonMgr.GetModuleMgr().GetModuleBattle();
        battleModule.GetBattleUIMgr().GetBattleIconMgr().SetBillBoardCamera(battleModule.GetBattleUIMgr().m_3dUiCamera);
        battleModule.GetTimeControl().SetPlay();
        FrameUtil.GetResRoot().PauseUpdate(false);
        battleModule.m_battleCamera.enabled = true;
        battleModule.GetBattleUIMgr().m_nguiCamera.enabled = true;
        battleModule.GetBattleUIMgr().m_nguiCamera.GetComponent<UICamera>().m_canUse = true;
        // The battle camera takes the intro's final position, angles and field of view. InitMiddle
        // seeds the two-finger control with the same values so gestures start from that pose.
        battleModule.m_battleCamera.ChangePos(m_introCamera.transform.position);
        battleModule.m_battleCamera.ChangeEuler(m_introCamera.transform.eulerAngles);
        battleModule.m_battleCamera.fieldOfView = m_introCamera.fieldOfView;
        PerspCameraTwoFingerForBattle control = battleModule.m_battleCamera.GetComponent<PerspCameraTwoFingerForBattle>();
        control.InitMiddle(m_introCamera.fieldOfView, m_introCamera.transform.eulerAngles, m_introCamera.transform.position.y);
        battleModule.GetBattleUIMgr().OnBattleIntoCameraEnd();
        // Destroys the whole intro object, camera included, so this instance cannot replay the
        // intro.
        Destroy(gameObject);
    }
    void OnApplicationPause(bool isPause)
    {
        Debug.Log("OnApplicationPause1 " + isPause);
        if (!isPause) {
            Debug.Log("OnApplicationPause2 " + m_playingMovie);
            if (m_playingMovie) {
                Debug.Log("OnApplicationPause3 " + m_movieHasStartGame);
                // m_movieHasStartGame limits the restore to the first resume after a movie.
                if (!m_movieHasStartGame) {
                    m_movieHasStartGame = true;
                    Debug.Log("OnApplicationPause play movie end and adjust camera ");
                    if (m_introCamera != null) {
                        m_introCamera.enabled = true;
                    }
                    GameObject panel = m_dibanPanel;
                    if (panel != null) {
                        panel.SetActive(true);
                    }
                }
            }
        }
    }
}
