/* description
*설명 : 전투를 관리하는 스크립트
*사용 방식 : 각 스테이지별 맵과 적유닛의 구성을을 설정하고 승리/패배전투 결과재시작다음스테이지로 가는 작업을 관리한다.
*/
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// Sets up and runs one battle wave. Start reads the saved stage, wave and survival progress from
/// PlayerPrefs, fills a fixed list of enemy templates, and hands GameManager the spawns for that
/// stage and wave: hand-written tables serve stages 1 to 15, and a 100-row table repeated in blocks
/// serves stage 16. One static audio object, kept across scene loads, carries the music, and
/// NextButton fades it between the normal and boss clips around every wave number divisible by 5.
/// Victory, GameOver and the public handlers write the keys "Stage", "Wave", "Survival",
/// "SurvivalWave" and "Alive", which the next Start reads back, so progress moves between battles
/// only through PlayerPrefs. Update on its own asks GameManager for a skill panel about every seven
/// seconds.
/// </summary>
public class BattleManager : MonoBehaviour                                                          //배틀매니저 클래스
{
    /// <summary>
    /// Nearly every method goes through this reference: all spawns, skill panels, pause, quit,
    /// restart and respawn. It has to be assigned in the Inspector before Start calls BattleSetUp,
    /// or the first spawn call throws.
    /// </summary>
    [SerializeField] private GameManager gameManager;                                               //[구현수단] 게임매니저
    /// <summary>
    /// Used only to hide the controller when Victory or GameOver ends the battle, and to show it
    /// again in RespawnStart.
    /// </summary>
    [SerializeField] private UIManager uiManager;                                                   //[구현수단] UI매니저
    /// <summary>
    /// The same component serves both outcomes: Victory calls its SetUpVictory and GameOver calls
    /// its SetUpGameOver.
    /// </summary>
    [SerializeField] private Victory victory;                                                       //[구현수단] 승리판정 스크립트
    /// <summary>
    /// This class only ever deactivates it, in RespawnStart.
    /// </summary>
    [SerializeField] private GameObject victoryScreen;                                              //[구현수단] 승리화면
    /// <summary>
    /// Active only from PauseButton until ResumeButton or BackButton hides it again.
    /// </summary>
    [SerializeField] private GameObject pauseScreen;                                                //[구현수단] 퍼즈화면
    /// <summary>
    /// Hidden by PauseButton, Victory and GameOver, and shown again by ResumeButton, BackButton and
    /// RespawnStart, so it is never visible on a result screen.
    /// </summary>
    [SerializeField] private GameObject pauseButton;                                                //[구현수단] 퍼즈 버튼
    /// <summary>
    /// Start loads this from "Stage". Values 1 to 15 select the hand-written stage tables and 16
    /// selects survival mode. Any other value, such as the 0 PlayerPrefs returns for a key never
    /// saved, matches no table, so BattleSetUp spawns only a possible treasure ship.
    /// </summary>
    [SerializeField] private int stageValue;                                                        //[구현수단] 스테이지 번호
    /// <summary>
    /// On stages 1 to 15 this is the wave within the stage, 1 to 5. In survival it is the running
    /// wave count and keeps growing past 5, because NextButton wraps it back to 1 only while
    /// stageValue is 15 or below. It is serialized, but Start always overwrites it from
    /// PlayerPrefs.
    /// </summary>
    [SerializeField] private int curWave;                                                           //[구현수단] 현재 웨이브 번호
    /// <summary>
    /// Set to 5 in Start and never changed, even in survival mode. It drives the wave label, the
    /// treasure-ship exclusion and the unlock test in Victory.
    /// </summary>
    private int maxWave;                                                                            //[구현수단] 최대 웨이브 번호
    public Sprite[] shadowSprite;                                                                   //[구현수단] 그림자 스프라이트
    /// <summary>
    /// Seconds since the last skill panel request. Update adds to it and sets it back to 0 each
    /// time it reaches skillPanelCap.
    /// </summary>
    private float skillPanelTimer;                                                                  //[구현수단] 스킬패널 타이머
    /// <summary>
    /// With 7, a panel is requested on the first frame where the total reaches 7 seconds, so the
    /// real spacing is 7 seconds plus up to one frame.
    /// </summary>
    private float skillPanelCap = 7f;                                                               //[구현수단] 스킬 패널 소환시간
    public Sprite[] itemPanelSprites;                                                               //[구현수단] 아이템 판넬 스프라이트
    [SerializeField] private Text waveText;                                                         //[구현수단] 웨이브 숫자 텍스트
    
    [SerializeField] private GameObject audioPrefab;                                                //[구현수단] 오디오 프리팹
    /// <summary>
    /// Static and marked DontDestroyOnLoad, so one music object outlives scene reloads and every
    /// BattleManager shares it. Start creates it only while it compares equal to null. DeleteAudio
    /// destroys it without clearing the field, and Unity's overloaded null comparison then reports
    /// null, so the next Start builds a new one.
    /// </summary>
    public static GameObject audioObj;                                                              //[구현수단] BGM을 위해 사앟되는 오디오 오브젝트 객체
    /// <summary>
    /// NormalBGM puts this on the shared source after NextButton leaves a wave number divisible by
    /// 5.
    /// </summary>
    [SerializeField] private AudioClip normalBattle;                                                //[구현수단] 노말전투 BGM
    /// <summary>
    /// BossBGM puts this on the shared source after NextButton moves onto a wave number divisible
    /// by 5.
    /// </summary>
    [SerializeField] private AudioClip bossBattle;                                                  //[구현수단] 마지막 스테이지 전투 BGM

    /// <summary>
    /// Start fills this with 38 templates, indexes 0 to 37. Every spawn in BattleSetUp and
    /// SurvivalMode indexes into it, so it has to be filled before BattleSetUp runs.
    /// </summary>
    private List<Enemy> enemyDataBase = new List<Enemy>();                                          //[구현수단] 적 전투 데이터베이스 리스트
    /// <summary>
    /// Victory sets this to false and GameOver sets it to true. AgainButton passes it to
    /// StageRestart and uses it to pick the "Alive" value. Until one of the two result methods
    /// runs, it keeps its default of false.
    /// </summary>
    private bool gameOverFlag;                                                                      //[구현수단] 게임오버 판정

    /// <summary>
    /// Empty. The enemy list, the saved progress and the spawns are all set up in Start.
    /// </summary>
    private void Awake()                                                                            //최초 업데이트
    {                                         //최초 실행

    }

    // Use this for initialization
    void Start()                                                                                    //초기화
    {
        //각 유닛별 데이터베이스
        enemyDataBase.Add(new Enemy( 0, 0, 1, 0, 1, 1, 1, 1, 1,new Vector2(1,1)));                 //Enemy = Boss이다 [0] -> Cyteli
        // Each entry's first constructor argument equals its list position, so enemyDataBase[n] is
        // the Enemy built with n. Every spawn call picks an enemy type by this index, so inserting
        // or reordering entries would shift the meaning of every table below. From entry 2 on the
        // third argument is 200, where entry 1 has 100. The later numeric columns mostly rise with
        // the index, but entries 31 to 33 fall back to lower values.
        enemyDataBase.Add(new Enemy( 1, 0, 100, 0, 3, 100, -6.60f, 24, 0.04f, new Vector2(0.16f, 0.08f)));                //Enemy = Amoeba Melee이다 [1] -> 1_Ambi
        enemyDataBase.Add(new Enemy( 2, 0, 200, 0, 3, 100, -6.40f, 27, 0.04f, new Vector2(0.20f, 0.08f)));               //Enemy = 파충류2호기이다 [2] ->2_Bignothing
        enemyDataBase.Add(new Enemy( 3, 0, 200, 0, 3, 100, -6.15f, 31, 0.04f, new Vector2(0.26f, 0.08f)));               //Enemy = 파충류3호기이다 [3] -> 3_BlueXX
        enemyDataBase.Add(new Enemy( 4, 0, 200, 0, 3, 100, -5.85f, 34, 0.04f, new Vector2(0.27f, 0.08f)));               //Enemy = Electric Eel이다 [4] -> 4_Electric
        enemyDataBase.Add(new Enemy( 5, 0, 200, 0, 3, 100, -5.55f, 38, 0.04f, new Vector2(0.28f, 0.08f)));                //Enemy = Flagellates이다 [5] -> 5_Flagell
        enemyDataBase.Add(new Enemy( 6, 0, 200, 0, 3, 100, -5.35f, 40, 0.04f, new Vector2(0.29f, 0.08f)));                //Enemy = 물고기3호기이다 [6] -> 6_Gee
        enemyDataBase.Add(new Enemy( 7, 0, 200, 0, 3, 100, -4.95f, 41, 0.04f, new Vector2(0.29f, 0.08f)));                //Enemy = 물고기4호기이다 [7] ->7_Green
        enemyDataBase.Add(new Enemy( 8, 0, 200, 0, 3, 100, -4.83f, 41, 0.04f, new Vector2(0.3f, 0.08f)));                //Enemy = 물고기5호기이다 [8] -> 8_Greenmonster
        enemyDataBase.Add(new Enemy( 9, 0, 200, 0, 3, 100, -4.83f, 41, 0.04f, new Vector2(0.31f, 0.08f)));                //Enemy = 물고기6호기이다 [9] -> 9_GreenRed
        enemyDataBase.Add(new Enemy( 10, 0, 200, 0, 3, 100,-4.83f, 44, 0.04f, new Vector2(0.33f, 0.08f)));                //Enemy = 물고기7호기이다 [10] -> 10_Ive
        enemyDataBase.Add(new Enemy( 11, 0, 200, 0, 3, 100, -4.75f, 45, 0.04f, new Vector2(0.34f, 0.08f)));                //Enemy = 괴물2호기이다 [11] -> 11_MBlue
        enemyDataBase.Add(new Enemy( 12, 0, 200, 0, 3, 100, -4.75f, 46, 0.04f, new Vector2(0.36f, 0.08f)));                //Enemy = 괴물3호기이다 [12] -> 12_MRed
        enemyDataBase.Add(new Enemy( 13, 0, 200, 0, 3, 100, -3.75f, 50, 0.045f, new Vector2(0.38f, 0.09f)));                //Enemy = 물고기3호기변종이다 [13] -> 13_MViolet
        enemyDataBase.Add(new Enemy( 14, 0, 200, 0, 3, 100, -3.65f, 50, 0.045f, new Vector2(0.38f, 0.09f)));                //Enemy = Paramoeba이다 [14] -> 14_Paramoeba
        enemyDataBase.Add(new Enemy( 15, 0, 200, 0, 3, 100, -3.58f, 52, 0.045f, new Vector2(0.42f, 0.09f)));                //Enemy = 괴물4호기이다 [15] -> 15_Purple
        enemyDataBase.Add(new Enemy( 16, 0, 200, 0, 3, 100, -3.35f, 54, 0.045f, new Vector2(0.44f, 0.09f)));                //Enemy = 물고기2호기이다 [16] -> 16_R
        enemyDataBase.Add(new Enemy( 17, 0, 200, 0, 3, 100, -3.35f, 56, 0.045f, new Vector2(0.46f, 0.09f)));                //Enemy = 괴물5호기이다 [17] -> 17_RBlue
        enemyDataBase.Add(new Enemy( 18, 0, 200, 0, 3, 100, -3.25f, 56, 0.045f, new Vector2(0.46f, 0.09f)));                //Enemy = Slim_Mold이다 [18] -> 18_RedBigthing
        enemyDataBase.Add(new Enemy( 19, 0, 200, 0, 3, 100, -3.05f, 58, 0.045f, new Vector2(0.47f, 0.09f)));                //Enemy = 괴물1호기이다 [19] -> 19_RYellow
        enemyDataBase.Add(new Enemy( 20, 0, 200, 0, 3, 100, -3.05f, 60, 0.045f, new Vector2(0.49f, 0.09f)));                //Enemy = 괴물7호기변종이다 [20] -> 20_YellowBluell
        enemyDataBase.Add(new Enemy( 21, 0, 200, 0, 3, 100, -2.55f, 62, 0.045f, new Vector2(0.52f, 0.09f)));                //Enemy = 괴물6호기변종이다 [21] -> 21_YellowDouble
        enemyDataBase.Add(new Enemy( 22, 0, 200, 0, 3, 100, -2.45f, 64, 0.05f, new Vector2(0.54f, 0.10f)));                //Enemy = Yoglla이다 [22] -> 22_YM
        enemyDataBase.Add(new Enemy( 23, 0, 200, 0, 3, 100, -2.35f, 66, 0.05f, new Vector2(0.56f, 0.10f)));                //Enemy = Worm이다 [23] ->23_YogllaAmoeba2_Changed
        enemyDataBase.Add(new Enemy( 24, 0, 200, 0, 3, 100, -2.15f, 70, 0.05f, new Vector2(0.60f, 0.10f)));                //Enemy = 괴물3호기변종이다 [24] -> 24_YRed
        enemyDataBase.Add(new Enemy( 25, 0, 200, 0, 3, 100, -2.05f, 72, 0.055f, new Vector2(0.60f, 0.11f)));                //Enemy = 괴물2호기변종이다 [25] -> 25_YV
        enemyDataBase.Add(new Enemy( 26, 0, 200, 0, 3, 100, -1.85f, 74, 0.055f, new Vector2(0.62f, 0.11f)));                //Enemy = 괴물4호기 변종이다 [26] -> 26_Phurple
        enemyDataBase.Add(new Enemy( 27, 0, 200, 0, 3, 100, -1.65f, 76, 0.055f, new Vector2(0.64f, 0.11f)));                //Enemy = 괴물5호기변종이다 [27] -> 27_YBlue
        enemyDataBase.Add(new Enemy( 28, 0, 200, 0, 3, 100, -1.55f, 78, 0.055f, new Vector2(0.66f, 0.11f)));                //Enemy = 괴물1호기변종이다 [28] -> 28_Nine
        enemyDataBase.Add(new Enemy( 29, 0, 200, 0, 3, 100, -1.55f, 82, 0.055f, new Vector2(0.68f, 0.11f)));                //Enemy = 괴물3호기변종이다 [29] -> 29_Maize
        enemyDataBase.Add(new Enemy( 30, 0, 200, 0, 3, 100, -1.25f, 84, 0.06f, new Vector2(0.72f, 0.12f)));                //Enemy = 괴물7호기이다 [30] -> 30_Sharp
        enemyDataBase.Add(new Enemy( 31, 0, 200, 0, 3, 100, -2.35f, 56, 0.04f, new Vector2(0.38f, 0.08f)));                //Enemy = 괴물6호기이다 [31] -> 31_Dough
        enemyDataBase.Add(new Enemy( 32, 0, 200, 0, 3, 100, -4.05f, 56, 0.04f, new Vector2(0.48f, 0.08f)));                //Enemy = Ios이다 [32] -> Edit
        enemyDataBase.Add(new Enemy( 33, 0, 200, 0, 3, 100, -2.15f, 74, 0.045f, new Vector2(0.58f, 0.09f)));               //Enemy = 괴물변종naming이다 [33] -> Skull
        enemyDataBase.Add(new Enemy( 34, 0, 200, 0, 3, 100, -0.45f, 88, 0.07f, new Vector2(0.86f, 0.14f)));                //Enemy = 물고기변종naming이다 [34] -> Snow
        enemyDataBase.Add(new Enemy( 35, 0, 200, 0, 3, 100, 0.05f, 100, 0.05f, new Vector2(1.18f, 0.10f)));                //Enemy = 물고기4호기변종이다 [35] -> Bug
        enemyDataBase.Add(new Enemy( 36, 0, 200, 0, 3, 100, 1.45f, 110, 0.06f, new Vector2(1.38f, 0.12f)));                //Enemy = 물고기3호기변종이다 [36] -> Ice
        // Entry 37 is used only for the treasure ship at the end of BattleSetUp. No stage or
        // survival table refers to it.
        enemyDataBase.Add(new Enemy( 37, 0, 200, 0, 3, 100, -5.85f, 36, 0.04f, new Vector2(0.26f, 0.08f)));


        //현재 스테이지값과 현재 웨이브값을 체크
        stageValue = PlayerPrefs.GetInt("Stage");                                                   //스테이지 값 = 스테이지값 쿼리 
        // PlayerPrefs.GetInt returns 0 for a key that was never saved, so a first launch reads
        // wave 0. No stage table handles wave 0; only the survival branch below raises it to 1.
        curWave = PlayerPrefs.GetInt("Wave");                                                       //웨이브 값 = 웨이브값 쿼리
        maxWave = 5;                                                                                //최대 웨이브 값 = 5 (스테이지당)

        //현재 생존 모드일 때,
        if (stageValue == 16)                                                                       //만약 스테이지값이 16이라면  (16= 생존모드)
        {
            // Survival progress lives in two keys. "Survival" is the checkpoint Victory writes
            // after each wave divisible by 5. "SurvivalWave" is the exact next wave NextButton
            // writes. Example: win wave 10, press Next and win wave 11, then lose on wave 13. Both
            // keys were 11 after the first Next and SurvivalWave became 12 after the second, but
            // GameOver set Alive to 0, so this read resumes at the checkpoint, wave 11.
            curWave = PlayerPrefs.GetInt("Survival");                                               //웨이브 값 = 서바이벌값 쿼리
            // Only three places set "Alive" to 1: Victory on a survival wave divisible by 5,
            // NextButton in stage 16, and AgainButton after a win. GameOver, BackButton and
            // AgainButton after a loss set it to 0, which sends the run back to the checkpoint.
            if (PlayerPrefs.GetInt("Alive") == 1)                                                   //만약 생존판정 판별값이 1이라면
            { 
                // The exact saved wave takes precedence over the checkpoint read just above.
                curWave = PlayerPrefs.GetInt("SurvivalWave");                                       //웨이브 값 = 서바이벌웨이브값 쿼리
            }

            //현재 웨이브 값이 0일때,
            if (curWave == 0)                                                                       //만약 웨이브값이 0이라면
            {
                // A fresh survival run with neither key saved reads 0 here. It starts at wave 1
                // and stores 1 as the checkpoint, so a loss before wave 5 returns to wave 1 and
                // not to 0.
                curWave = 1;                                                                        //웨이브값 = 1을 대입 
                PlayerPrefs.SetInt("Survival", 1);                                                  //서바이벌값 = 1을 쿼리에 대입
            }
        }

        // This call has to come after the list is filled and curWave has its final value, because
        // BattleSetUp reads both. The audio setup that follows has no effect on spawning.
        BattleSetUp();                                                                              //배틀셋업 함수를 호출


        //오디오오브젝트가 null이라면
        if (audioObj == null)
        {                                                                                           //오디오프리팹을 인스턴스화 시켜 오디오오브젝트에 대입시킨다.
            // Reached on the first battle after launch, or after DeleteAudio has destroyed the
            // object. Otherwise the object left over from the earlier scene is reused as it is.
            audioObj = Instantiate(audioPrefab);                                                    
            DontDestroyOnLoad(audioObj);                                                            //오디오오브젝트 파괴를 무시한다.
        }

        //브금을 위한 판단구조  
        if (PlayerPrefs.GetInt("Music") == 1)                                                       //만약 음악 설정값이 1이라면(음소거인 경우)
        { 
            // A "Music" value of 1 stops the source. Nothing in Start begins playback, and
            // NormalBGM and BossBGM likewise play only while the key is 0.
            audioObj.GetComponent<AudioSource>().Stop();                                            //브금을 정지시킨다
        }
    }

    // Update is called once per frame
    void Update()                                                   //업데이트
    {
        // Time.deltaTime is the scaled frame time, so this count follows Time.timeScale.
        skillPanelTimer += Time.deltaTime;                          //판넬타이머에 델타타임을 더한다

        //만약 스킬타이머가 스킬판넬소환시간보다 커진다면
        if (skillPanelTimer >= skillPanelCap)
        {
            // The timer goes back to 0 instead of having the cap subtracted, so any overshoot is
            // dropped. A frame that lands at 7.03 seconds starts the next interval at 0, not at
            // 0.03.
            skillPanelTimer = 0;                                    //스킬타이머를 초기화시킨다.
            // Called at most once per frame, because the reset just above runs with each call.
            gameManager.SpawnSkillPanel();                          //게임매니저 내 스킬판넬소환함수에 해당
        }
    }

    /// <summary>
    /// Chooses the enemies for the current stage and wave. Each spawn passes GameManager a template
    /// from enemyDataBase, a number, either EnemyColor() or a literal 3, and a fresh
    /// EnemyPosition(). Stages 1 to 15 use the blocks below, stage 16 hands over to SurvivalMode,
    /// and a treasure ship may be added last. A stage or wave with no matching block spawns no
    /// regular enemies and reports nothing.
    /// </summary>
    private void BattleSetUp()                                      //배틀셋업 함수
    {
        // The label is set before any spawn, for example "3/5" on wave 3. In survival, SetWaveText
        // replaces it with the bare wave number.
        SetWaveText(curWave, maxWave);                              //웨이브 텍스트값에 표시하는 웨이브 한계함수 : parameter값은 cur와 max값 

        // Each stage is tested with its own if rather than else-if, but stageValue holds a single
        // value, so at most one stage block runs. Inside a stage, curWave picks one of five
        // blocks. Across the stage tables the second SpawnEnemy argument rises from 1 here to 76
        // in stage 15's last wave.
        if (stageValue == 1)                                        //만약 스테이지 값이 1과 같다면(스테이지1)
        {
            // The smallest wave: three copies of entry 1, each with the number 1. EnemyColor and
            // EnemyPosition are called once per spawn, so each copy gets its own random value and
            // position.
            if (curWave == 1)                                       //만약 현재웨이브 값이 1과 같다면(웨이브1)
            {
            //Enemy = Amoeba Melee이다 [1] -> 1_Ambi
                gameManager.SpawnEnemy(enemyDataBase[1], 1, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[1], 1, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[1], 1, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 2)
            {
            //Enemy = Amoeba Melee이다 [1] -> 1_Ambi
                gameManager.SpawnEnemy(enemyDataBase[1], 2, EnemyColor(), EnemyPosition());
            //Enemy = 파충류2호기이다 [2] ->2_Bignothing
                gameManager.SpawnEnemy(enemyDataBase[2], 2, EnemyColor(), EnemyPosition());
                // Wave 2 spawns one entry 1 and two entry 2, all at 2. Each wave shares an enemy
                // type with the one before it.
                gameManager.SpawnEnemy(enemyDataBase[2], 2, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 3)
            {
            //Enemy = 파충류2호기이다 [2] ->2_Bignothing
                gameManager.SpawnEnemy(enemyDataBase[2], 3, EnemyColor(), EnemyPosition());
                // Wave 3 keeps two entry 2 from wave 2 and adds one entry 3, all at 3.
                gameManager.SpawnEnemy(enemyDataBase[2], 3, EnemyColor(), EnemyPosition());
            //Enemy = 파충류3호기이다 [3] -> 3_BlueXX
                gameManager.SpawnEnemy(enemyDataBase[3], 3, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 4)
            {
            //Enemy = 파충류3호기이다 [3] -> 3_BlueXX
                gameManager.SpawnEnemy(enemyDataBase[3], 4, EnemyColor(), EnemyPosition());
                // Wave 4 is three entry 3 at 4. The next wave reuses 4 for its first two spawns.
                gameManager.SpawnEnemy(enemyDataBase[3], 4, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[3], 4, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 5)                          //마지막 웨이브
            {
            //Enemy = 파충류3호기이다 [3] -> 3_BlueXX
                gameManager.SpawnEnemy(enemyDataBase[3], 4, EnemyColor(), EnemyPosition());
                // The last wave of stage 1 spawns five enemies: two entry 3 at 4, then two entry 4
                // and one entry 5 at 5.
                gameManager.SpawnEnemy(enemyDataBase[3], 4, EnemyColor(), EnemyPosition());

            //Enemy = Electric Eel이다 [4] -> 4_Electric
                gameManager.SpawnEnemy(enemyDataBase[4], 5, EnemyColor(), EnemyPosition());
                // The next call passes a literal 3 where the others call EnemyColor. EnemyColor
                // returns only 0, 1 or 2, so 3 is a value no random spawn gets. In the stage
                // tables it appears only in the fifth wave of each stage, the wave NextButton
                // pairs with the boss clip.
                gameManager.SpawnEnemy(enemyDataBase[4], 5, EnemyColor(), EnemyPosition());

            //Enemy = Flagellates이다 [5] -> 5_Flagell
                gameManager.SpawnEnemy(enemyDataBase[5], 5, 3, EnemyPosition());
            }
        }


        // Stage 2's numbers run from 6 to 10, above stage 1's highest number, 5.
        if (stageValue == 2)
        {
            if (curWave == 1)
            {
                // Wave 1 spawns four enemies: two entry 4, one entry 5 and one entry 6, all at 6.
                gameManager.SpawnEnemy(enemyDataBase[4], 6, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[4], 6, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[5], 6, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[6], 6, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 2)
            {
                gameManager.SpawnEnemy(enemyDataBase[6], 7, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[6], 7, EnemyColor(), EnemyPosition());
                // Entry 7 first appears here, at 8, after two entry 6 at 7. Numbers can differ
                // between spawns in one wave.
                gameManager.SpawnEnemy(enemyDataBase[7], 8, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 3)
            {
                // Wave 3 spawns five enemies: two entry 4 at 6 and three entry 7 at 8. Some
                // enemies in a later wave can carry a lower number than in wave 2.
                gameManager.SpawnEnemy(enemyDataBase[4], 6, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[4], 6, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[7], 8, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[7], 8, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[7], 8, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 4)
            {
                // Wave 4 is the first to reach 10, with two entry 8.
                gameManager.SpawnEnemy(enemyDataBase[7], 9, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[8], 10, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[8], 10, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 5)
            {
                // The finale returns to entry 1, but at 6 instead of 1. The first four spawns take
                // random EnemyColor values.
                gameManager.SpawnEnemy(enemyDataBase[1], 6, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[1], 6, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[1], 6, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[1], 6, EnemyColor(), EnemyPosition());

                // The last three take the fixed 3: two entry 1 at 7, then entry 8 at 10, the
                // stage's highest number.
                gameManager.SpawnEnemy(enemyDataBase[1], 7, 3, EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[1], 7, 3, EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[8], 10, 3, EnemyPosition());
            }
        }

        // Stage 3's numbers run from 11 to 16, continuing above stage 2's top of 10.
        if (stageValue == 3)
        {
            if (curWave == 1)
            {
                // Wave 1 spawns two entry 9 at 12 and two entry 8 at 11, so here the higher entry
                // has the higher number.
                gameManager.SpawnEnemy(enemyDataBase[9], 12, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[9], 12, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[8], 11, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[8], 11, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 2)
            {
                // Entry 10 first appears here, next to three entry 9, all four at 12.
                gameManager.SpawnEnemy(enemyDataBase[9], 12, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[9], 12, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[9], 12, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[10], 12, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 3)
            {
                // Wave 3 spawns one each of entries 7, 8 and 9 and two entry 10. Only the first is
                // at 12; the other four are at 13.
                gameManager.SpawnEnemy(enemyDataBase[7], 12, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[8], 13, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[9], 13, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[10], 13, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[10], 13, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 4)
            {
                // Wave 4 introduces entry 11 at 15, after entries 7 and 8 at 14.
                gameManager.SpawnEnemy(enemyDataBase[7], 14, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[8], 14, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[11], 15, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 5)
            {
                // All three spawns in this finale take the fixed 3. Entry 32, at 16, is the first
                // of entries 31 to 36 to be spawned. Everywhere in this class those six entries
                // are spawned only with the fixed 3.
                gameManager.SpawnEnemy(enemyDataBase[9], 12, 3, EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[11], 12, 3, EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[32], 16, 3, EnemyPosition());
            }
        }


        // Stage 4 starts at 16, the number stage 3's finale ended on, and tops out at 20.
        if (stageValue == 4)
        {
            if (curWave == 1)
            {
                // Wave 1 spawns two entry 11 and one entry 12, all at 16.
                gameManager.SpawnEnemy(enemyDataBase[11], 16, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[11], 16, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[12], 16, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 2)
            {
                // Wave 2 is three entry 12 at 17.
                gameManager.SpawnEnemy(enemyDataBase[12], 17, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[12], 17, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[12], 17, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 3)
            {
                // Wave 3 spawns five enemies and adds entry 13 at 18.
                gameManager.SpawnEnemy(enemyDataBase[11], 17, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[11], 17, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[12], 18, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[12], 18, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[13], 18, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 4)
            {
                // Wave 4 adds entry 14. All three spawns are at 19.
                gameManager.SpawnEnemy(enemyDataBase[11], 19, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[13], 19, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[14], 19, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 5)
            {

                // One of the two smallest stage finales, the other being stage 9's: two entry 15
                // at 20, both with the fixed 3.
                gameManager.SpawnEnemy(enemyDataBase[15], 20, 3, EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[15], 20, 3, EnemyPosition());

            }
        }


        // Stage 5's numbers run from 20 to 26.
        if (stageValue == 5)
        {
            if (curWave == 1)
            {
                // Wave 1 spawns entries 12, 14 and 16, all at 21.
                gameManager.SpawnEnemy(enemyDataBase[12], 21, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[14], 21, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[16], 21, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 2)
            {
                // Wave 2 spans three numbers, 20, 21 and 22, across five spawns.
                gameManager.SpawnEnemy(enemyDataBase[7], 20, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[9], 21, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[11], 21, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[16], 22, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[16], 22, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 3)
            {
                // Wave 3 takes every second entry from 9 to 17. The first is at 21, the next at 22
                // and the last three at 23.
                gameManager.SpawnEnemy(enemyDataBase[9], 21, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[11], 22, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[13], 23, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[15], 23, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[17], 23, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 4)
            {
                // Wave 4 spawns six enemies, with numbers 21 to 24 rising along with the entry
                // indexes.
                gameManager.SpawnEnemy(enemyDataBase[8], 21, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[10], 22, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[12], 23, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[14], 24, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[17], 24, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[18], 24, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 5)
            {
                // Of the finale's six spawns, only the last, entry 31 at 26, takes the fixed 3.
                gameManager.SpawnEnemy(enemyDataBase[6], 24, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[7], 24, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[9], 24, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[14], 25, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[14], 25, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[31], 26, 3, EnemyPosition());
            }
        }

        // Stage 6 spawns only entries 19 to 23, with numbers 26 to 30.
        if (stageValue == 6)
        {
            if (curWave == 1)
            {
                
                // Wave 1 is three entry 19 at 26.
                gameManager.SpawnEnemy(enemyDataBase[19], 26, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[19], 26, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[19], 26, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 2)
            {
                // Wave 2 keeps one entry 19 and adds two entry 20, all at 27.
                gameManager.SpawnEnemy(enemyDataBase[19], 27, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[20], 27, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[20], 27, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 3)
            {
                // Wave 3 spawns two entry 20 and one entry 21, all at 28.
                gameManager.SpawnEnemy(enemyDataBase[20], 28, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[20], 28, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[21], 28, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 4)
            {
                // Wave 4 is three entry 21 at 29.
                gameManager.SpawnEnemy(enemyDataBase[21], 29, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[21], 29, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[21], 29, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 5)
            {
                // The finale opens with two more entry 21 at 29, then a third at 30.
                gameManager.SpawnEnemy(enemyDataBase[21], 29, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[21], 29, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[21], 30, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[22], 30, EnemyColor(), EnemyPosition());
                // Only this last spawn, entry 23 at 30, takes the fixed 3. The other four use
                // EnemyColor.
                gameManager.SpawnEnemy(enemyDataBase[23], 30, 3, EnemyPosition());
            }
        }

        // Stage 7's numbers run from 31 to 35.
        if (stageValue == 7)
        {
            if (curWave == 1)
            {
                // Wave 1 spawns entries 21 to 24, all at 31.
                gameManager.SpawnEnemy(enemyDataBase[21], 31, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[22], 31, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[23], 31, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[24], 31, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 2)
            {
                // Wave 2 spawns three enemies: entries 18 and 21 at 32 and entry 24 at 33.
                gameManager.SpawnEnemy(enemyDataBase[18], 32, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[21], 32, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[24], 33, EnemyColor(), EnemyPosition());

            }
            else if (curWave == 3)
            {
                // Wave 3 spawns two entry 17 at 31 and three entry 24 at 33.
                gameManager.SpawnEnemy(enemyDataBase[17], 31, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[17], 31, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[24], 33, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[24], 33, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[24], 33, EnemyColor(), EnemyPosition());

            }
            else if (curWave == 4)
            {
                // Wave 4 spawns entries 23, 24 and 25. The first is at 34, the other two at 35.
                gameManager.SpawnEnemy(enemyDataBase[23], 34, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[24], 35, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[25], 35, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 5)
            {
                // The finale's first four take every second entry from 13 to 19, all at 31, with
                // random EnemyColor values.
                gameManager.SpawnEnemy(enemyDataBase[13], 31, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[15], 31, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[17], 31, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[19], 31, EnemyColor(), EnemyPosition());

                // The last three use the fixed 3: entries 22 and 25 at 32, then entry 28 at 35.
                gameManager.SpawnEnemy(enemyDataBase[22], 32, 3, EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[25], 32, 3, EnemyPosition());

                gameManager.SpawnEnemy(enemyDataBase[28], 35, 3, EnemyPosition());
            }
        }




        // Stage 8's numbers run from 36 to 41.
        if (stageValue == 8)
        {
            if (curWave == 1)
            {
                // Wave 1 places entry 15 at 37, ahead of entry 24 at 36, so the number does not
                // follow the entry index.
                gameManager.SpawnEnemy(enemyDataBase[15], 37, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[15], 37, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[24], 36, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[24], 36, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 2)
            {
                // Wave 2 spawns four enemies, all at 37.
                gameManager.SpawnEnemy(enemyDataBase[21], 37, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[21], 37, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[24], 37, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[27], 37, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 3)
            {
                // Wave 3 spawns five enemies at 37 and 38, two of them entry 27.
                gameManager.SpawnEnemy(enemyDataBase[22], 37, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[23], 38, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[24], 38, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[27], 38, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[27], 38, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 4)
            {
                // Wave 4 spawns entries 17 and 20 at 39 and entry 28 at 40.
                gameManager.SpawnEnemy(enemyDataBase[17], 39, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[20], 39, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[28], 40, EnemyColor(), EnemyPosition());

            }
            else if (curWave == 5)
            {
                // Every spawn in this finale takes the fixed 3.
                gameManager.SpawnEnemy(enemyDataBase[18], 37, 3, EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[21], 37, 3, EnemyPosition());

                // Entry 33, at 41, is spawned only here and in survival row 40.
                gameManager.SpawnEnemy(enemyDataBase[33], 41, 3, EnemyPosition());
            }
        }


        // Stage 9's numbers run from 41 to 45.
        if (stageValue == 9)
        {
            if (curWave == 1)
            {
                // Wave 1 spawns entries 20, 22 and 24, all at 41.
                gameManager.SpawnEnemy(enemyDataBase[20], 41, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[22], 41, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[24], 41, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 2)
            {
                // Wave 2 is three entry 21 at 42.
                gameManager.SpawnEnemy(enemyDataBase[21], 42, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[21], 42, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[21], 42, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 3)
            {
                // Wave 3 spawns two entry 22 at 42 and three entry 24 at 43.
                gameManager.SpawnEnemy(enemyDataBase[22], 42, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[22], 42, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[24], 43, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[24], 43, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[24], 43, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 4)
            {
                // Wave 4 spawns entries 24, 25 and 26, all at 44.
                gameManager.SpawnEnemy(enemyDataBase[24], 44, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[25], 44, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[26], 44, EnemyColor(), EnemyPosition());

            }
            else if (curWave == 5)
            {
                // Two entry 29 at 45, both with the fixed 3. This is the first time entry 29
                // appears in the stage tables.
                gameManager.SpawnEnemy(enemyDataBase[29], 45, 3, EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[29], 45, 3, EnemyPosition());
            }
        }

        // Stage 10's numbers run from 45 to 51.
        if (stageValue == 10)
        {
            if (curWave == 1)
            {
                // Wave 1 spawns entries 21, 22 and 23, all at 46.
                gameManager.SpawnEnemy(enemyDataBase[21], 46, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[22], 46, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[23], 46, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 2)
            {
                // Wave 2 spans 45 to 47 across five spawns.
                gameManager.SpawnEnemy(enemyDataBase[20], 45, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[21], 46, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[22], 46, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[24], 47, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[24], 47, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 3)
            {
                // Wave 3 takes every second entry from 17 to 25, at 46 to 48.
                gameManager.SpawnEnemy(enemyDataBase[17], 46, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[19], 47, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[21], 48, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[23], 48, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[25], 48, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 4)
            {
                // Wave 4 spawns six enemies, with numbers 46 to 49.
                gameManager.SpawnEnemy(enemyDataBase[18], 46, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[20], 47, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[22], 48, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[24], 49, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[27], 49, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[28], 49, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 5)
            {
                // Five of the finale's six spawns use EnemyColor. Only entry 34 at 51, the last
                // call, takes the fixed 3.
                gameManager.SpawnEnemy(enemyDataBase[16], 49, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[18], 49, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[20], 49, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[28], 50, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[28], 50, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[34], 51, 3, EnemyPosition());
            }
        }

        // Stage 11 mixes stage 1's low entries with entries 19 to 23. The low entries get 46 to 50
        // and the others 51 to 55.
        if (stageValue == 11)
        {
            if (curWave == 1)
            {
                // Wave 1 spawns three entry 1 at 46 and three entry 19 at 51, six in all.
                gameManager.SpawnEnemy(enemyDataBase[1], 46, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[1], 46, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[1], 46, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[19], 51, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[19], 51, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[19], 51, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 2)
            {

                // Wave 2 repeats stage 1 wave 2's entries (1, 2, 2) at 47 and adds stage 6 wave
                // 2's entries (19, 20, 20) at 52.
                gameManager.SpawnEnemy(enemyDataBase[1], 47, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[2], 47, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[2], 47, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[19], 52, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[20], 52, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[20], 52, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 3)
            {
                // Wave 3 repeats stage 1 wave 3's entries (2, 2, 3) at 48 and stage 6 wave 3's
                // entries (20, 20, 21) at 53.
                gameManager.SpawnEnemy(enemyDataBase[2], 48, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[2], 48, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[3], 48, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[20], 53, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[20], 53, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[21], 53, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 4)
            {
                // Wave 4 is stage 1 wave 4's three entry 3 at 49, plus three entry 21 at 54.
                gameManager.SpawnEnemy(enemyDataBase[3], 49, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[3], 49, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[3], 49, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[21], 54, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[21], 54, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[21], 54, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 5)
            {
                // The ten-spawn finale combines stage 1's finale entries (3, 3, 4, 4, 5) at 49 and
                // 50 with stage 6's finale entries (21, 21, 21, 22, 23) at 54 and 55.
                gameManager.SpawnEnemy(enemyDataBase[3], 49, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[3], 49, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[4], 49, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[4], 50, EnemyColor(), EnemyPosition());
                // Entry 5 takes the fixed 3, as it does in stage 1's finale.
                gameManager.SpawnEnemy(enemyDataBase[5], 50, 3, EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[21], 54, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[21], 54, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[21], 55, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[22], 55, EnemyColor(), EnemyPosition());
                // Entry 23 takes the fixed 3, as it does in stage 6's finale.
                gameManager.SpawnEnemy(enemyDataBase[23], 55, 3, EnemyPosition());
            }
        }

        // Stage 12 pairs stage 2's entries with later ones, using numbers 51 to 60.
        if (stageValue == 12)
        {
            if (curWave == 1)
            {
                // Wave 1 spawns eight enemies: stage 2 wave 1's entries (4, 4, 5, 6) at 51, then
                // entries 21 to 24 at 56.
                gameManager.SpawnEnemy(enemyDataBase[4], 51, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[4], 51, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[5], 51, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[6], 51, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[21], 56, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[22], 56, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[23], 56, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[24], 56, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 2)
            {
                // Wave 2 spawns stage 2 wave 2's entries (6, 6, 7) at 52 and 53, plus three more
                // at 57 and 58.
                gameManager.SpawnEnemy(enemyDataBase[6], 52, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[6], 52, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[7], 53, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[18], 57, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[21], 57, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[24], 58, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 3)
            {
                // Wave 3 spawns ten enemies: stage 2 wave 3's five entries at 51 and 53, then five
                // more at 56 and 58.
                gameManager.SpawnEnemy(enemyDataBase[4], 51, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[4], 51, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[7], 53, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[7], 53, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[7], 53, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[17], 56, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[17], 56, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[24], 58, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[24], 58, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[24], 58, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 4)
            {
                // Wave 4 spawns stage 2 wave 4's entries (7, 8, 8) at 54 and 55, then three more
                // at 59 and 60.
                gameManager.SpawnEnemy(enemyDataBase[7], 54, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[8], 55, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[8], 55, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[23], 59, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[24], 60, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[25], 60, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 5)
            {
                // The fourteen-spawn finale first repeats stage 2's finale at 51 to 55: four entry
                // 1, then two entry 1 and one entry 8 with the fixed 3. It then repeats stage 7's
                // finale entries at 56 to 60.
                gameManager.SpawnEnemy(enemyDataBase[1], 51, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[1], 51, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[1], 51, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[1], 51, EnemyColor(), EnemyPosition());
                // The fixed 3 here matches the same spawns in stage 2's finale.
                gameManager.SpawnEnemy(enemyDataBase[1], 52, 3, EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[1], 52, 3, EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[8], 55, 3, EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[13], 56, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[15], 56, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[17], 56, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[19], 56, EnemyColor(), EnemyPosition());
                // The fixed 3 on entries 22, 25 and 28 matches stage 7's finale.
                gameManager.SpawnEnemy(enemyDataBase[22], 57, 3, EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[25], 57, 3, EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[28], 60, 3, EnemyPosition());
            }
        }

        // Stage 13 pairs stage 3's entries with later ones, using numbers 56 to 66.
        if (stageValue == 13)
        {
            if (curWave == 1)
            {
                // Wave 1 spawns stage 3 wave 1's entries (9, 9, 8, 8) at 57 and 56, then four more
                // at 62 and 61.
                gameManager.SpawnEnemy(enemyDataBase[9], 57, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[9], 57, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[8], 56, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[8], 56, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[15], 62, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[15], 62, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[24], 61, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[24], 61, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 2)
            {
                // Wave 2 repeats stage 3 wave 2's entries (9, 9, 9, 10) at 57 and adds four more
                // at 62.
                gameManager.SpawnEnemy(enemyDataBase[9], 57, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[9], 57, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[9], 57, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[10], 57, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[21], 62, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[21], 62, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[24], 62, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[27], 62, EnemyColor(), EnemyPosition());

            }
            else if (curWave == 3)
            {
                // Wave 3 repeats stage 3 wave 3's five entries at 57 and 58, then adds five at 62
                // and 63.
                gameManager.SpawnEnemy(enemyDataBase[7], 57, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[8], 58, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[9], 58, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[10], 58, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[10], 58, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[22], 62, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[23], 63, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[24], 63, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[27], 63, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[27], 63, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 4)
            {
                // Wave 4 repeats stage 3 wave 4's entries (7, 8, 11) at 59 and 60, then adds three
                // at 64 and 65.
                gameManager.SpawnEnemy(enemyDataBase[7], 59, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[8], 59, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[11], 60, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[17], 64, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[20], 64, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[28], 65, EnemyColor(), EnemyPosition());

            }
            else if (curWave == 5)
            {
                // The finale repeats stage 3's finale entries (9, 11, 32) at 57 and 61, then adds
                // entries 18 and 21 at 62 and entry 35 at 66. Every spawn takes the fixed 3.
                gameManager.SpawnEnemy(enemyDataBase[9], 57, 3, EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[11], 57, 3, EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[32], 61, 3, EnemyPosition());

                gameManager.SpawnEnemy(enemyDataBase[18], 62, 3, EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[21], 62, 3, EnemyPosition());

                // Entry 35 is spawned only with the fixed 3: here and in survival rows 65, 90 and
                // 100.
                gameManager.SpawnEnemy(enemyDataBase[35], 66, 3, EnemyPosition());
            }
        }

        // Stage 14 pairs stage 4's entries with later ones, using numbers 61 to 70.
        if (stageValue == 14)
        {
            if (curWave == 1)
            {
                // Wave 1 spawns stage 4 wave 1's entries (11, 11, 12) at 61, plus entries 20, 22
                // and 24 at 66.
                gameManager.SpawnEnemy(enemyDataBase[11], 61, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[11], 61, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[12], 61, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[20], 66, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[22], 66, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[24], 66, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 2)
            {
                // Wave 2 spawns three entry 12 at 62 and three entry 21 at 67.
                gameManager.SpawnEnemy(enemyDataBase[12], 62, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[12], 62, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[12], 62, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[21], 67, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[21], 67, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[21], 67, EnemyColor(), EnemyPosition());


            }
            else if (curWave == 3)
            {
                // Wave 3 repeats stage 4 wave 3's five entries at 62 and 63 and adds five at 67
                // and 68.
                gameManager.SpawnEnemy(enemyDataBase[11], 62, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[11], 62, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[12], 63, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[12], 63, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[13], 63, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[22], 67, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[22], 67, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[24], 68, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[24], 68, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[24], 68, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 4)
            {
                // Wave 4 spawns stage 4 wave 4's entries (11, 13, 14) at 64 and entries 24 to 26
                // at 69.
                gameManager.SpawnEnemy(enemyDataBase[11], 64, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[13], 64, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[14], 64, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[24], 69, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[25], 69, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[26], 69, EnemyColor(), EnemyPosition());

            }
            else if (curWave == 5)
            {
               
                // The finale is stage 4's two entry 15, here at 65, plus two entry 30 at 70. All
                // four take the fixed 3.
                gameManager.SpawnEnemy(enemyDataBase[15], 65, 3, EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[15], 65, 3, EnemyPosition());

                gameManager.SpawnEnemy(enemyDataBase[30], 70, 3, EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[30], 70, 3, EnemyPosition());

            }
        }

        // The last numbered stage pairs stage 5's entries with later ones, using numbers 65 to 76.
        // From its fifth wave, NextButton moves on to stage 16, survival mode.
        if (stageValue == 15)
        {
            if (curWave == 1)
            {
                // Wave 1 spawns stage 5 wave 1's entries (12, 14, 16) at 66 and entries 21 to 23
                // at 71.
                gameManager.SpawnEnemy(enemyDataBase[12], 66, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[14], 66, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[16], 66, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[21], 71, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[22], 71, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[23], 71, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 2)
            {
                // Wave 2 repeats stage 5 wave 2's five entries at 65 to 67 and adds five more at
                // 70 to 72.
                gameManager.SpawnEnemy(enemyDataBase[7], 65, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[9], 66, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[11], 66, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[16], 67, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[16], 67, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[20], 70, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[21], 71, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[22], 71, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[24], 72, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[24], 72, EnemyColor(), EnemyPosition());


            }
            else if (curWave == 3)
            {
                // Wave 3 repeats stage 5 wave 3's five entries at 66 to 68 and adds five at 71 to
                // 73.
                gameManager.SpawnEnemy(enemyDataBase[9], 66, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[11], 67, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[13], 68, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[15], 68, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[17], 68, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[17], 71, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[19], 72, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[21], 73, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[23], 73, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[25], 73, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 4)
            {
                // Wave 4 spawns twelve enemies: stage 5 wave 4's six entries at 66 to 69 and six
                // more at 69 to 74.
                gameManager.SpawnEnemy(enemyDataBase[8], 66, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[10], 67, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[12], 68, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[14], 69, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[17], 69, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[18], 69, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[18], 71, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[20], 72, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[22], 73, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[24], 74, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[27], 74, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[28], 74, EnemyColor(), EnemyPosition());
            }
            else if (curWave == 5)
            {
                // The twelve-spawn finale holds stage 5's finale entries at 69 to 71, with entry
                // 31 taking the fixed 3, then six more ending in entry 36.
                gameManager.SpawnEnemy(enemyDataBase[6], 69, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[7], 69, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[9], 69, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[14], 70, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[14], 70, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[31], 71, 3, EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[16], 74, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[18], 74, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[20], 74, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[28], 75, EnemyColor(), EnemyPosition());
                gameManager.SpawnEnemy(enemyDataBase[27], 75, EnemyColor(), EnemyPosition());
                // Entry 36 at 76 is the highest number in the stage tables, and it takes the fixed
                // 3.
                gameManager.SpawnEnemy(enemyDataBase[36], 76, 3, EnemyPosition());
            }
        }



        // Stage 16 has no table in this method. SurvivalMode builds the wave from curWave, which
        // can be far above 5.
        if (stageValue == 16)
        {
            SurvivalMode();             //서바이벌 함수를 호출
        }

        //보물선 출현 조건이 참이고 마지막 웨이브가 아니라면(5 보스)
        if (gameManager.CheckTreasureShip() && curWave != maxWave)                
        {
            // The treasure ship is checked after the regular spawns for every stage, including 16
            // and stage values with no table. CheckTreasureShip is called on every setup, before
            // the wave test. maxWave stays 5 in survival, so only survival wave 5 is excluded
            // there; waves 10, 15 and so on can still get a ship.
            gameManager.SpawnEnemy(enemyDataBase[37], 1, EnemyColor(), EnemyPosition());       //적유닛 보물선("37"번) 소환
            // The timer is reset only when a ship has actually been spawned.
            gameManager.ResetTresureShipTimer();                                                //보물선 타이머 초기화
        }
    }

    /// <summary>
    /// Ends the battle as a win. It hides the controller and the pause button, calls the victory
    /// component's SetUpVictory and switches off the player ship's collider, then records progress.
    /// Neither step writes "Stage" or "Wave"; only NextButton advances those.
    /// </summary>
    public void Victory()                   //승리판정 함수
    {
        // AgainButton reads this later; false makes the replay count as a replay after a win.
        gameOverFlag = false;               //게임오버 플래그 = 거짓임 의 값 대입.
        uiManager.HideController();         //UImanager 내부에 컨트롤러 해당 Hide함수 호출
        victory.SetUpVictory();             //victory 클래스 내 SetUpVictory를 호출하여 승리판정을 수행한다.
        
        //승리화면에서 퍼즈버튼 숨기는 기능
        pauseButton.SetActive(false);       //퍼즈버튼의 활동을 false로 한다.

        //ColliderOff 수행
        gameManager.playerShip.ColliderOff();


        //만약 웨이브 수가 5 즉 보스 이상의 값이라면
        if (curWave >= maxWave)
        {
            // On stages 1 to 15 this passes only on wave 5. In survival, curWave is 5 or more from
            // wave 5 on, so every later survival win calls it with 16.
            gameManager.CheckHighestUnlockedStage(stageValue);          //현재 스테이지를 언락시키는  함수를 호출한다. (stageValue)
        }

        //만약 현재 스테이지 값이 16이고 웨이브값을 5로 나눈 나머지 값이 0인경우                             
        //정리하자면 서바이벌모드이며 5의 배수 웨이브일 때,
        if (stageValue == 16 && curWave % 5 == 0)
        {
            // Sets the survival checkpoint. Winning wave 10 stores 11, so a later Start with Alive
            // 0 resumes at wave 11 rather than wave 1. Wins on waves not divisible by 5 leave the
            // checkpoint unchanged.
            PlayerPrefs.SetInt("Survival", curWave + 1);                //서바이벌 값에  현재 웨이브의 값을 1더해서 대입   
            // With Alive at 1, the next Start prefers "SurvivalWave" over this checkpoint.
            PlayerPrefs.SetInt("Alive", 1);                             //Alive값을 세이브한다. (1)
        }
    }

    /// <summary>
    /// Ends the battle as a loss. Unlike Victory, it does not call ColliderOff and writes no
    /// progress. It clears "Alive", so a survival run that restarts falls back to its checkpoint in
    /// "Survival".
    /// </summary>
    public void GameOver()                  //게임오버 판정 함수
    {
      // With this set, AgainButton restarts with true and resets Alive to 0.
      gameOverFlag = true;                  //게임오버 플래그 = 참(패배)의 판정
      uiManager.HideController();           //UIManager 내부 컨트롤러 hide함수 호출

      victory.SetUpGameOver();              //Victory 에 해당하는 victory 클래스내 게임오버 판독함수인 SetUpGameOver 호출하여 게임오버 판정을 수행한다.
      pauseButton.SetActive(false);             //퍼즈버튼을 숨깁니다.
      PlayerPrefs.SetInt("Alive", 0);           //Alive 값을 0으로 초기화한다.(세이브)
    }

    /// <summary>
    /// Shows the pause screen in place of the pause button, then asks GameManager to pause.
    /// ResumeButton undoes these three steps in reverse order.
    /// </summary>
    public void PauseButton()               //퍼즈버튼 함수 (버튼용)
    {
        pauseButton.SetActive(false);       //퍼즈버튼에 해당하는 pauseButton 활동판정을 false
        pauseScreen.SetActive(true);        //퍼즈화면에 대해서는 활동판정을 true

        //게임 스테이지 퍼즈 시작
        gameManager.PauseStart();
    }

    /// <summary>
    /// PauseEnd runs first; then the screen is hidden and the button shown, returning the UI to how
    /// it was before the pause.
    /// </summary>
    public void ResumeButton()              //퍼즈해제버튼 함수(버튼용)
    {
        //[게임 스테이지 퍼즈 해제]
        gameManager.PauseEnd();

        //퍼즈화면 에 대해 활동판정을 false로
        pauseScreen.SetActive(false);

        //퍼즈버튼 에 대해 활동판정을 true로
        pauseButton.SetActive(true);

    }

    /// <summary>
    /// Leaves the battle from the pause screen. The pause is ended before StageQuit. "Alive" is
    /// cleared, so quitting survival this way also sends the run back to its checkpoint. The music
    /// fades over 0.5 seconds and is then destroyed, so the next battle's Start creates a new audio
    /// object.
    /// </summary>
    public void BackButton()                //뒤로가기 버튼 함수(Pause상태인 경우의 뒤로가기버튼)
    {                                       
        //[게임 스테이지 퍼즈 해제]    gameManager에 해당하는 클래스의 PauseEnd함수 호출
        gameManager.PauseEnd();

        PlayerPrefs.SetInt("Alive", 0);     //Alive의 값이 0인 값(초기화)를 쿼리

        pauseScreen.SetActive(false);       //퍼즈화면의 활동여부를 false로(숨김)
        pauseButton.SetActive(true);        //퍼즈버튼 활동여부를 true로(노출)

        //스테이지 종료
        gameManager.StageQuit();

        //ColliderOff
        gameManager.playerShip.ColliderOff();

        //오디오를 0.5초 동안 페이드아웃한 뒤 파괴한다
        audioObj.GetComponent<AudioSource>().DOFade(0, 0.5f).OnComplete(DeleteAudio);


    }

    /// <summary>
    /// Completion callback for the fades in BackButton and BackButtonResult. It destroys the shared
    /// object but leaves the static field set; Unity's null comparison then treats it as null, so
    /// Start builds a replacement.
    /// </summary>
    private void DeleteAudio()              //오디오 파괴함수
    {
        Destroy(audioObj);                  //오디오 오브젝트를 파괴합니다.
    }

    /// <summary>
    /// Leaves from the result screen. Unlike BackButton, it neither ends a pause nor writes
    /// "Alive", so the value left by Victory, GameOver or an earlier NextButton is kept. The music
    /// fades and is destroyed the same way.
    /// </summary>
    public void BackButtonResult()          //뒤로가기버튼 결과(승리판정)인 경우
    {
        //Quit [중도 포기] 수행
        gameManager.StageQuit();

        //오디오를 0.5초 동안 페이드아웃한 뒤 파괴한다
        audioObj.GetComponent<AudioSource>().DOFade(0, 0.5f).OnComplete(DeleteAudio);
    }


    /// <summary>
    /// Only forwards to GameManager.Respawn. RespawnStart is the separate method that restores this
    /// class's controls.
    /// </summary>
    public void RespawnButton()             //리스폰버튼 함수
    {
        //리스폰 수행
        gameManager.Respawn();
    }

    /// <summary>
    /// Undoes the UI part of Victory and GameOver: controller shown, pause button shown, victory
    /// screen hidden. It changes neither gameOverFlag nor any saved key.
    /// </summary>
    public void RespawnStart()              //리스폰 스타트 함수
    {
        uiManager.ShowController();         //uiManager 스크립트 내 Controller 표시 함수 호출
        pauseButton.SetActive(true);        //퍼즈버튼 활동여부 true
        victoryScreen.SetActive(false);     //승리화면 활동여부 false
    }

    /// <summary>
    /// Advances to the next wave and restarts the stage, and the order of steps matters. The first
    /// music test uses the old curWave, then the increment is saved, then the second test uses the
    /// new value, and only after that can a stage wrap reset curWave to 1. Example: from stage 3
    /// wave 5, the first fade switches to the normal clip, curWave becomes 6, which is not
    /// divisible by 5, and the wrap sets stage 4 wave 1.
    /// </summary>
    public void NextButton()                //다음버튼 함수
    {
        //만약 현재 웨이브가 보스전 인경우
        if (curWave % 5 == 0)               //현재웨이브 값을 5로 나눈 나머지 값이 0인 경우 (항등조건식)
        {
            //페이드아웃 후 노말전투 BGM 수행
            audioObj.GetComponent<AudioSource>().DOFade(0, 0.5f).OnComplete(NormalBGM);
        }

        // The new wave is saved at once, so even a survival wave that never wraps is written to
        // "Wave". Start ignores that key in stage 16 and reads "SurvivalWave" instead.
        curWave++;                          //웨이브 플러스 플러스
        PlayerPrefs.SetInt("Wave", curWave);          //웨이브 값을 저장

        //만약 현재 스테이지가 보스전이 아니라고 예측되나 다음 스테이지가 보스전인경우
        if (curWave % 5 == 0)
        {
            //페이드아웃 후 보스전 BGM 수행
            audioObj.GetComponent<AudioSource>().DOFade(0, 0.5f).OnComplete(BossBGM);
        }

        //웨이브가 6 이상이 되어 스테이지의 마지막 웨이브를 넘긴 경우
        if (curWave >= 6 && stageValue <= 15)
        {
            // Only stages 1 to 15 wrap. From stage 15 wave 5 this gives stage 16 wave 1, the entry
            // into survival. In stage 16 the condition fails, so curWave keeps rising: 6, 7 and
            // on.
            curWave = 1;                        //웨이브 다시 1로 초기화
            stageValue++;                       //스테이지값 증가
            PlayerPrefs.SetInt("Wave", curWave);        //웨이브 값 쿼리
            PlayerPrefs.SetInt("Stage", stageValue);    //스테이지 값 쿼리
        }

        //스테이지 값이 16인 경우 (=생존모드)
        if (stageValue == 16)
        {
            // This runs after the wrap, so the step from stage 15 into survival already stores 1
            // here. Together with Alive set to 1, the next Start begins survival at wave 1 even
            // when no checkpoint has been saved yet.
            PlayerPrefs.SetInt("SurvivalWave", curWave);    //서바이벌웨이브값에 웨이브값 대입
            PlayerPrefs.SetInt("Alive", 1);             //Alive값을 1로~ 대입 [생존 가능을 의미]
        }

        //false값을 매개변수로 대입하여 게임스테이지 새로 시작
        gameManager.StageRestart(false);
    }
                                //NormalBGM 스테이지 노말 brm
    private void NormalBGM()
    {
        // Runs when the 0.5-second fade to volume 0 completes. The source is stopped and given the
        // normal clip whatever the Music setting is.
        AudioSource source = audioObj.GetComponent<AudioSource>();
        source.Stop();
        source.clip = normalBattle;

        //Music값이 0인경우 (세이브되어있는 Music값 : 0 -> 재생을 의미)
        if (PlayerPrefs.GetInt("Music") == 0)
        {
            // DOFade with a duration of 0 restores full volume at once, undoing the fade that led
            // here. With Music set to 1 this branch is skipped, so the source stays stopped at
            // volume 0.
            source.DOFade(1,0);             //소스보간을 페이드한다.
            source.Play();                  //소스를 재생한다.
        }
    }
                                //BossBGM 스테이지 보스 brm
    private void BossBGM()
    {
        // The same steps as NormalBGM, but with the boss clip. Reached when NextButton moves onto
        // a wave number divisible by 5, such as the fifth wave of a stage or survival wave 10.
        AudioSource source = audioObj.GetComponent<AudioSource>();
        source.Stop();
        source.clip = bossBattle;

        //Music값이 0인경우 (세이브되어있는 Music값 : 0 -> 재생을 의미)
        if (PlayerPrefs.GetInt("Music") == 0)               
        {
            // Full volume is restored before Play, so the new clip does not start silent after the
            // fade to 0.
            source.DOFade(1, 0);
            source.Play();
        }
    }


    /// <summary>
    /// Replays the battle, passing gameOverFlag so GameManager receives whether the last result was
    /// a loss. "Alive" is written after the StageRestart call: 0 after a loss, so survival returns
    /// to its checkpoint, and 1 after a win, so Start prefers the saved exact wave. This method
    /// writes neither "Stage" nor "Wave".
    /// </summary>
    public void AgainButton()               //다시하기버튼
    {


        //gameOverFlag 값으로 STageRestart 함수 호출
        gameManager.StageRestart(gameOverFlag);

        //게임오버 플래그 값이 true인 경우 (=패배 판정인경우)
        if (gameOverFlag == true)
        {
            PlayerPrefs.SetInt("Alive", 0);         //Alive에 0값을 대입
        } else {                                    //false인 경우
            PlayerPrefs.SetInt("Alive", 1);         //Alive에 1값을 대입
        }
               
    }

    /// <summary>
    /// Writes "cur/max", for example "3/5", and in survival overwrites that with the current wave
    /// alone, such as "37", because curWave has no upper limit there.
    /// </summary>
    private void SetWaveText(int cur, int max)
    {
        waveText.text = cur.ToString() + "/" + max.ToString();

        //만약 현재 스테이지 값이 16인 경우(=서바이벌 모드)
        if (stageValue == 16)
        {
            waveText.text = cur.ToString();
        }
    }

    //적유닛 랜덤 위치 함수
    private Vector3 EnemyPosition()
    {
        // Random.Range with float arguments can return either end, so x lies in 1 to 3 and y in
        // -1.5 to 1.5, with z at 0. Each spawn call draws its own position.
        float x = Random.Range(1f, 3f);
        float y = Random.Range(-1.5f, 1.5f);
        return new Vector3(x, y, 0);
    }

    /// <summary>
    /// Random.Range with int arguments excludes the upper bound, so this returns 0, 1 or 2, never
    /// the 3 that some spawn calls pass directly.
    /// </summary>
    private int EnemyColor()
    {
        return Random.Range(0, 3);
    }

    //생존모드: 100웨이브 단위로 반복되며, 반복될 때마다 적 레벨이 100씩 올라간다
    private void SurvivalMode()
    {
        // Survival waves repeat in blocks of 100, and each block adds 100 to every enemy level.
        // block is the block number, so waves 1 to 99 give 0, and waves 100 to 199 give 1. The
        // float division and truncation give the same result as integer division for the positive
        // wave numbers used here.
        float wave = curWave / 100.0f;
        int block = (int)wave;

        // minusValue raises every number in the table: 75 in block 0, 175 in block 1, 275 in block
        // 2. Survival wave 1 therefore spawns at 1 + 75 = 76, matching the top number of stage
        // 15's finale, and wave 101 spawns at 1 + 175 = 176.
        int minusValue = 75 + block * 100;

        // tableWave maps curWave onto the 1 to 100 range of the hand-written wave table
        // below. For example, 101 maps to 1, 150 to 50 and 200 to 100. Waves 1 to 100 are used as
        // they are.
        int tableWave = curWave;
        // Waves 1 to 100 skip this step and use the table row with the same number. Wave 100 stays
        // 100 even though block is already 1 there.
        if (tableWave >= 101)
        {
            tableWave %= 100;
            if (tableWave <= 0)
            {
                tableWave = 100;
            }
        }


        // Rows 1 to 75 repeat the stage tables in order, row 5 × (stage − 1) + wave, with the same
        // entries and every stage number raised by minusValue. Rows 76 to 100 have no stage
        // counterpart. Row 1 is stage 1 wave 1: at survival wave 1, each of the three spawns gets
        // 1 + 75 = 76.
        if (tableWave == 1)
        {
            gameManager.SpawnEnemy(enemyDataBase[1],1 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[1],1 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[1],1 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave == 2)
        {
            // This is stage 1 wave 2. At wave 2 all three spawn at 77, and at wave 102 at 177.
            gameManager.SpawnEnemy(enemyDataBase[1],2 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[2],2 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[2],2 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave == 3)
        {
            // At wave 3 all three spawn at 78; the same row at wave 103 gives 178.
            gameManager.SpawnEnemy(enemyDataBase[2],3 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[2],3 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[3],3 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave == 4)
        {
            // Three entry 3 at 4 + 75 = 79.
            gameManager.SpawnEnemy(enemyDataBase[3],4 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[3],4 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[3],4 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave == 5)
        {
            // Rows divisible by 5 repeat stage finales. NextButton enters each of them with the
            // boss clip, and only these rows pass the fixed 3. At wave 5 the numbers are 79, 79,
            // 80, 80 and 80, and entry 5 takes the fixed 3.
            gameManager.SpawnEnemy(enemyDataBase[3], 4 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[3], 4 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[4], 5 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[4], 5 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[5], 5 + minusValue, 3, EnemyPosition());
        }
        else if (tableWave == 6)
        {
            // This is stage 2 wave 1. At wave 6 all four spawn at 81.
            gameManager.SpawnEnemy(enemyDataBase[4],6 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[4],6 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[5],6 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[6],6 + minusValue, EnemyColor(), EnemyPosition());
        }

        else if (tableWave == 7)
        {
            // At wave 7: two entry 6 at 82 and entry 7 at 83.
            gameManager.SpawnEnemy(enemyDataBase[6],7 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[6],7 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[7],8 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave == 8)
        {
            // At wave 8: two entry 4 at 81 and three entry 7 at 83.
            gameManager.SpawnEnemy(enemyDataBase[4],6 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[4],6 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[7],8 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[7],8 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[7],8 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave == 9)
        {
            // At wave 9: entry 7 at 84 and two entry 8 at 85.
            gameManager.SpawnEnemy(enemyDataBase[7],9 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[8],10 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[8],10 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave == 10)
        {
            // This repeats stage 2's finale. At wave 10: four entry 1 at 81, then three fixed-3
            // spawns at 82, 82 and 85.
            gameManager.SpawnEnemy(enemyDataBase[1],6 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[1],6 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[1],6 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[1],6 + minusValue, EnemyColor(), EnemyPosition());

            gameManager.SpawnEnemy(enemyDataBase[1],7 + minusValue, 3, EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[1],7 + minusValue, 3, EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[8],10 + minusValue, 3, EnemyPosition());
        }
        else if (tableWave == 11)
        {
            // This is stage 3 wave 1. At wave 11: two entry 9 at 87 and two entry 8 at 86.
            gameManager.SpawnEnemy(enemyDataBase[9],12 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[9],12 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[8],11 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[8],11 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave == 12)
        {
            // At wave 12 all four spawn at 87.
            gameManager.SpawnEnemy(enemyDataBase[9],12 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[9],12 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[9],12 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[10],12 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave == 13)
        {
            // At wave 13 the first spawn is at 87 and the other four at 88.
            gameManager.SpawnEnemy(enemyDataBase[7],12 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[8],13 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[9],13 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[10],13 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[10],13 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 14)
        {
            // At wave 14: 89, 89 and 90.
            gameManager.SpawnEnemy(enemyDataBase[7],14 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[8],14 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[11],15 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 15)
        {
            // This is stage 3's finale, every spawn with the fixed 3. At wave 15 the numbers are
            // 87, 87, and 91 for entry 32.
            gameManager.SpawnEnemy(enemyDataBase[9],12 + minusValue, 3, EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[11],12 + minusValue, 3, EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[32],16 + minusValue, 3, EnemyPosition());
        }
        else if (tableWave  == 16)
        {
            // This is stage 4 wave 1. At wave 16 all three spawn at 91.
            gameManager.SpawnEnemy(enemyDataBase[11],16 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[11],16 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[12],16 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 17)
        {
            // At wave 17: three entry 12 at 92.
            gameManager.SpawnEnemy(enemyDataBase[12],17 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[12],17 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[12],17 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 18)
        {
            // At wave 18: two entry 11 at 92 and the other three at 93.
            gameManager.SpawnEnemy(enemyDataBase[11],17 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[11],17 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[12],18 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[12],18 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[13],18 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 19)
        {
            // At wave 19 all three spawn at 94.
            gameManager.SpawnEnemy(enemyDataBase[11],19 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[13],19 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[14],19 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 20)
        {
            // At wave 20: two entry 15 at 95 with the fixed 3. At wave 120 they spawn at 195.
            gameManager.SpawnEnemy(enemyDataBase[15],20 + minusValue, 3, EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[15],20 + minusValue, 3, EnemyPosition());
        }
        else if (tableWave  == 21)
        {
            // This is stage 5 wave 1. At wave 21 all three spawn at 96.
            gameManager.SpawnEnemy(enemyDataBase[12],21 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[14],21 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[16],21 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 22)
        {
            // At wave 22: 95, 96, 96, 97 and 97.
            gameManager.SpawnEnemy(enemyDataBase[7],20 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[9],21 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[11],21 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[16],22 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[16],22 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 23)
        {
            // At wave 23: 96, 97, 98, 98 and 98.
            gameManager.SpawnEnemy(enemyDataBase[9],21 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[11],22 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[13],23 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[15],23 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[17],23 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 24)
        {
            // At wave 24 the six spawns run from 96 to 99.
            gameManager.SpawnEnemy(enemyDataBase[8],21 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[10],22 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[12],23 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[14],24 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[17],24 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[18],24 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 25)
        {
            // At wave 25: 99, 99, 99, 100, 100, and entry 31 at 101 with the fixed 3.
            gameManager.SpawnEnemy(enemyDataBase[6],24 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[7],24 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[9],24 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[14],25 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[14],25 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[31],26 + minusValue, 3, EnemyPosition());
        }
        else if (tableWave  == 26)
        {
            // This is stage 6 wave 1. At wave 26 all three entry 19 spawn at 101.
            gameManager.SpawnEnemy(enemyDataBase[19],26 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[19],26 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[19],26 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 27)
        {
            // At wave 27 all three spawn at 102.
            gameManager.SpawnEnemy(enemyDataBase[19],27 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[20],27 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[20],27 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 28)
        {
            // At wave 28 all three spawn at 103.
            gameManager.SpawnEnemy(enemyDataBase[20],28 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[20],28 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[21],28 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 29)
        {
            // At wave 29: three entry 21 at 104.
            gameManager.SpawnEnemy(enemyDataBase[21],29 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[21],29 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[21],29 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 30)
        {
            // At wave 30: 104, 104, 105, 105, and entry 23 at 105 with the fixed 3.
            gameManager.SpawnEnemy(enemyDataBase[21],29 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[21],29 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[21],30 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[22],30 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[23],30 + minusValue, 3, EnemyPosition());
        }
        else if (tableWave  == 31)
        {
            // This is stage 7 wave 1. At wave 31 all four spawn at 106.
            gameManager.SpawnEnemy(enemyDataBase[21],31 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[22],31 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[23],31 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[24],31 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 32)
        {
            // At wave 32: 107, 107 and 108.
            gameManager.SpawnEnemy(enemyDataBase[18],32 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[21],32 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[24],33 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 33)
        {
            // At wave 33: two entry 17 at 106 and three entry 24 at 108.
            gameManager.SpawnEnemy(enemyDataBase[17],31 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[17],31 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[24],33 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[24],33 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[24],33 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 34)
        {
            // At wave 34: 109, 110 and 110.
            gameManager.SpawnEnemy(enemyDataBase[23],34 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[24],35 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[25],35 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 35)
        {
            // This is stage 7's finale. At wave 35: four spawns at 106, then fixed-3 spawns at
            // 107, 107 and 110.
            gameManager.SpawnEnemy(enemyDataBase[13],31 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[15],31 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[17],31 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[19],31 + minusValue, EnemyColor(), EnemyPosition());

            gameManager.SpawnEnemy(enemyDataBase[22],32 + minusValue, 3, EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[25],32 + minusValue, 3, EnemyPosition());

            gameManager.SpawnEnemy(enemyDataBase[28],35 + minusValue, 3, EnemyPosition());
        }
        else if (tableWave  == 36)
        {
            // This is stage 8 wave 1. At wave 36: two entry 15 at 112 and two entry 24 at 111.
            gameManager.SpawnEnemy(enemyDataBase[15],37 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[15],37 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[24],36 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[24],36 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 37)
        {
            // At wave 37 all four spawn at 112. At wave 137 they spawn at 212.
            gameManager.SpawnEnemy(enemyDataBase[21],37 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[21],37 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[24],37 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[27],37 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 38)
        {
            // At wave 38: 112, then four spawns at 113.
            gameManager.SpawnEnemy(enemyDataBase[22],37 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[23],38 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[24],38 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[27],38 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[27],38 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 39)
        {
            // At wave 39: 114, 114 and 115.
            gameManager.SpawnEnemy(enemyDataBase[17],39 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[20],39 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[28],40 + minusValue, EnemyColor(), EnemyPosition());

        }
        else if (tableWave  == 40)
        {
            // At wave 40, all with the fixed 3: 112, 112, and entry 33 at 116.
            gameManager.SpawnEnemy(enemyDataBase[18],37 + minusValue, 3, EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[21],37 + minusValue, 3, EnemyPosition());

            gameManager.SpawnEnemy(enemyDataBase[33],41 + minusValue, 3, EnemyPosition());
        }
        else if (tableWave  == 41)
        {
            // This is stage 9 wave 1. At wave 41 all three spawn at 116.
            gameManager.SpawnEnemy(enemyDataBase[20],41 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[22],41 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[24],41 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 42)
        {
            // At wave 42: three entry 21 at 117.
            gameManager.SpawnEnemy(enemyDataBase[21],42 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[21],42 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[21],42 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 43)
        {
            // At wave 43: two at 117 and three at 118.
            gameManager.SpawnEnemy(enemyDataBase[22],42 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[22],42 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[24],43 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[24],43 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[24],43 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 44)
        {
            // At wave 44 all three spawn at 119.
            gameManager.SpawnEnemy(enemyDataBase[24],44 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[25],44 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[26],44 + minusValue, EnemyColor(), EnemyPosition());

        }
        else if (tableWave  == 45)
        {
            // At wave 45: two entry 29 at 120 with the fixed 3.
            gameManager.SpawnEnemy(enemyDataBase[29],45 + minusValue, 3, EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[29],45 + minusValue, 3, EnemyPosition());
        }
        else if (tableWave  == 46)
        {
            // This is stage 10 wave 1. At wave 46 all three spawn at 121.
            gameManager.SpawnEnemy(enemyDataBase[21],46 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[22],46 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[23],46 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 47)
        {
            // At wave 47: 120, 121, 121, 122 and 122.
            gameManager.SpawnEnemy(enemyDataBase[20],45 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[21],46 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[22],46 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[24],47 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[24],47 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 48)
        {
            // At wave 48: 121, 122, 123, 123 and 123.
            gameManager.SpawnEnemy(enemyDataBase[17],46 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[19],47 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[21],48 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[23],48 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[25],48 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 49)
        {
            // At wave 49: 121, 122, 123, then three at 124.
            gameManager.SpawnEnemy(enemyDataBase[18],46 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[20],47 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[22],48 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[24],49 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[27],49 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[28],49 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 50)
        {
            // At wave 50: three at 124, two at 125, and entry 34 at 126 with the fixed 3. At wave
            // 150 the same row gives 224 to 226.
            gameManager.SpawnEnemy(enemyDataBase[16],49 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[18],49 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[20],49 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[28],50 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[28],50 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[34],51 + minusValue, 3, EnemyPosition());
        }
        else if (tableWave  == 51)
        {
            // This is stage 11 wave 1. At wave 51: three entry 1 at 121 and three entry 19 at 126.
            gameManager.SpawnEnemy(enemyDataBase[1],46 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[1],46 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[1],46 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[19],51 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[19],51 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[19],51 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 52)
        {
            // At wave 52 the first three spawn at 122 and the last three at 127.
            gameManager.SpawnEnemy(enemyDataBase[1],47 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[2],47 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[2],47 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[19],52 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[20],52 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[20],52 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 53)
        {
            // At wave 53 the first three spawn at 123 and the last three at 128.
            gameManager.SpawnEnemy(enemyDataBase[2],48 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[2],48 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[3],48 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[20],53 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[20],53 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[21],53 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 54)
        {
            // At wave 54 the first three spawn at 124 and the last three at 129.
            gameManager.SpawnEnemy(enemyDataBase[3],49 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[3],49 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[3],49 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[21],54 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[21],54 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[21],54 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 55)
        {
            // At wave 55: 124, 124, 124 and 125, entry 5 at 125 with the fixed 3, then 129, 129,
            // 130, 130, and entry 23 at 130 with the fixed 3.
            gameManager.SpawnEnemy(enemyDataBase[3],49 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[3],49 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[4],49 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[4],50 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[5],50 + minusValue, 3, EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[21],54 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[21],54 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[21],55 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[22],55 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[23],55 + minusValue, 3, EnemyPosition());
        }
        else if (tableWave  == 56)
        {
            // This is stage 12 wave 1. At wave 56 the first four spawn at 126 and the last four at
            // 131.
            gameManager.SpawnEnemy(enemyDataBase[4],51 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[4],51 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[5],51 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[6],51 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[21],56 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[22],56 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[23],56 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[24],56 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 57)
        {
            // At wave 57: 127, 127, 128, 132, 132 and 133.
            gameManager.SpawnEnemy(enemyDataBase[6],52 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[6],52 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[7],53 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[18],57 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[21],57 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[24],58 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 58)
        {
            // At wave 58: 126, 126, three at 128, 131, 131, then three at 133.
            gameManager.SpawnEnemy(enemyDataBase[4],51 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[4],51 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[7],53 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[7],53 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[7],53 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[17],56 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[17],56 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[24],58 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[24],58 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[24],58 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 59)
        {
            // At wave 59: 129, 130, 130, 134, 135 and 135.
            gameManager.SpawnEnemy(enemyDataBase[7],54 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[8],55 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[8],55 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[23],59 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[24],60 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[25],60 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 60)
        {
            // This is stage 12's finale. At wave 60 its fourteen spawns run from 126 to 135, six
            // of them with the fixed 3.
            gameManager.SpawnEnemy(enemyDataBase[1],51 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[1],51 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[1],51 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[1],51 + minusValue, EnemyColor(), EnemyPosition());

            gameManager.SpawnEnemy(enemyDataBase[1],52 + minusValue, 3, EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[1],52 + minusValue, 3, EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[8],55 + minusValue, 3, EnemyPosition());

            gameManager.SpawnEnemy(enemyDataBase[13],56 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[15],56 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[17],56 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[19],56 + minusValue, EnemyColor(), EnemyPosition());

            gameManager.SpawnEnemy(enemyDataBase[22],57 + minusValue, 3, EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[25],57 + minusValue, 3, EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[28],60 + minusValue, 3, EnemyPosition());
        }
        else if (tableWave  == 61)
        {
            // This is stage 13 wave 1. At wave 61: 132, 132, 131, 131, 137, 137, 136 and 136.
            gameManager.SpawnEnemy(enemyDataBase[9],57 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[9],57 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[8],56 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[8],56 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[15],62 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[15],62 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[24],61 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[24],61 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 62)
        {
            // At wave 62 the first four spawn at 132 and the last four at 137.
            gameManager.SpawnEnemy(enemyDataBase[9],57 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[9],57 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[9],57 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[10],57 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[21],62 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[21],62 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[24],62 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[27],62 + minusValue, EnemyColor(), EnemyPosition());

        }
        else if (tableWave  == 63)
        {
            // At wave 63: 132, four at 133, 137, then four at 138.
            gameManager.SpawnEnemy(enemyDataBase[7],57 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[8],58 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[9],58 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[10],58 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[10],58 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[22],62 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[23],63 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[24],63 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[27],63 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[27],63 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 64)
        {
            // At wave 64: 134, 134, 135, 139, 139 and 140.
            gameManager.SpawnEnemy(enemyDataBase[7],59 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[8],59 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[11],60 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[17],64 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[20],64 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[28],65 + minusValue, EnemyColor(), EnemyPosition());

        }
        else if (tableWave  == 65)
        {
            // At wave 65, all with the fixed 3: 132, 132, 136, 137, 137, and entry 35 at 141.
            gameManager.SpawnEnemy(enemyDataBase[9],57 + minusValue, 3, EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[11],57 + minusValue, 3, EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[32],61 + minusValue, 3, EnemyPosition());

            gameManager.SpawnEnemy(enemyDataBase[18],62 + minusValue, 3, EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[21],62 + minusValue, 3, EnemyPosition());

            gameManager.SpawnEnemy(enemyDataBase[35],66 + minusValue, 3, EnemyPosition());
        }
        else if (tableWave  == 66)
        {
            // This is stage 14 wave 1. At wave 66 the first three spawn at 136 and the last three
            // at 141.
            gameManager.SpawnEnemy(enemyDataBase[11],61 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[11],61 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[12],61 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[20],66 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[22],66 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[24],66 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 67)
        {
            // At wave 67: three entry 12 at 137 and three entry 21 at 142.
            gameManager.SpawnEnemy(enemyDataBase[12],62 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[12],62 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[12],62 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[21],67 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[21],67 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[21],67 + minusValue, EnemyColor(), EnemyPosition());

            
        }
        else if (tableWave  == 68)
        {
            // At wave 68: 137, 137, three at 138, 142, 142, then three at 143.
            gameManager.SpawnEnemy(enemyDataBase[11],62 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[11],62 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[12],63 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[12],63 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[13],63 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[22],67 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[22],67 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[24],68 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[24],68 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[24],68 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 69)
        {
            // At wave 69 the first three spawn at 139 and the last three at 144.
            gameManager.SpawnEnemy(enemyDataBase[11],64 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[13],64 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[14],64 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[24],69 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[25],69 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[26],69 + minusValue, EnemyColor(), EnemyPosition());

        }
        else if (tableWave  == 70)
        {
            // At wave 70, all with the fixed 3: two entry 15 at 140 and two entry 30 at 145.
            gameManager.SpawnEnemy(enemyDataBase[15],65 + minusValue, 3, EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[15],65 + minusValue, 3, EnemyPosition());

            gameManager.SpawnEnemy(enemyDataBase[30],70 + minusValue, 3, EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[30],70 + minusValue, 3, EnemyPosition());

        }
        else if (tableWave  == 71)
        {
            // This is stage 15 wave 1. At wave 71 the first three spawn at 141 and the last three
            // at 146.
            gameManager.SpawnEnemy(enemyDataBase[12],66 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[14],66 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[16],66 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[21],71 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[22],71 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[23],71 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 72)
        {
            // At wave 72 the ten spawns run from 140 to 147.
            gameManager.SpawnEnemy(enemyDataBase[7],65 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[9],66 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[11],66 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[16],67 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[16],67 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[20],70 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[21],71 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[22],71 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[24],72 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[24],72 + minusValue, EnemyColor(), EnemyPosition());


        }
        else if (tableWave  == 73)
        {
            // At wave 73 the ten spawns run from 141 to 148.
            gameManager.SpawnEnemy(enemyDataBase[9],66 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[11],67 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[13],68 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[15],68 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[17],68 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[17],71 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[19],72 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[21],73 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[23],73 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[25],73 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 74)
        {
            // At wave 74 the twelve spawns run from 141 to 149.
            gameManager.SpawnEnemy(enemyDataBase[8],66 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[10],67 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[12],68 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[14],69 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[17],69 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[18],69 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[18],71 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[20],72 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[22],73 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[24],74 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[27],74 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[28],74 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 75)
        {
            // This is the last row that repeats a stage, stage 15's finale. At wave 75 it runs
            // from 144 to 151, with entry 31 at 146 and entry 36 at 151 taking the fixed 3.
            gameManager.SpawnEnemy(enemyDataBase[6],69 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[7],69 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[9],69 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[14],70 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[14],70 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[31],71 + minusValue, 3, EnemyPosition());

            gameManager.SpawnEnemy(enemyDataBase[16],74 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[18],74 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[20],74 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[28],75 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[27],75 + minusValue, EnemyColor(), EnemyPosition());

            gameManager.SpawnEnemy(enemyDataBase[36],76 + minusValue, 3, EnemyPosition());
        }
        else if (tableWave  == 76)
        {
            // No stage matches this or any later row. At wave 76: three entry 6 at 149 and three
            // entry 24 at 151.
            gameManager.SpawnEnemy(enemyDataBase[6],74 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[6],74 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[6],74 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[24],76 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[24],76 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[24],76 + minusValue, EnemyColor(), EnemyPosition());

        }
        else if (tableWave  == 77)
        {
            // At wave 77 the first three spawn at 150 and the last three at 152.
            gameManager.SpawnEnemy(enemyDataBase[6],75 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[7],75 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[7],75 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[24],77 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[25],77 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[25],77 + minusValue, EnemyColor(), EnemyPosition());

        }
        else if (tableWave  == 78)
        {
            // At wave 78 the first three spawn at 151 and the last three at 153.
            gameManager.SpawnEnemy(enemyDataBase[7],76 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[7],76 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[8],76 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[25],78 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[25],78 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[26],78 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 79)
        {
            // At wave 79: three entry 8 at 152 and three entry 26 at 154.
            gameManager.SpawnEnemy(enemyDataBase[8],77 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[8],77 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[8],77 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[26],79 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[26],79 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[26],79 + minusValue, EnemyColor(), EnemyPosition());

        }
        else if (tableWave  == 80)
        {
            // At wave 80: 152, 152, 152, 153, entry 10 at 153 with the fixed 3, 154, 154, 155,
            // 155, and entry 28 at 155 with the fixed 3.
            gameManager.SpawnEnemy(enemyDataBase[8],77 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[8],77 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[9],77 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[9],78 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[10],78 + minusValue, 3, EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[26],79 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[26],79 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[26],80 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[27],80 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[28],80 + minusValue, 3, EnemyPosition());
        }
        else if (tableWave  == 81)
        {
            // At wave 81 the first four spawn at 154 and the last four at 156.
            gameManager.SpawnEnemy(enemyDataBase[9],79 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[9],79 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[10],79 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[11],79 + minusValue, EnemyColor(), EnemyPosition());

            gameManager.SpawnEnemy(enemyDataBase[26],81 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[27],81 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[28],81 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[29],81 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 82)
        {
            // At wave 82: 155, 155, 156, 157, 157 and 158.
            gameManager.SpawnEnemy(enemyDataBase[11],80 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[11],80 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[12],81 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[23],82 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[26],82 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[29],83 + minusValue, EnemyColor(), EnemyPosition());

        }
        else if (tableWave  == 83)
        {
            // At wave 83: 154, 154, five at 156, then three entry 29 at 158.
            gameManager.SpawnEnemy(enemyDataBase[9],79 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[9],79 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[12],81 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[12],81 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[12],81 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[22],81 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[22],81 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[29],83 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[29],83 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[29],83 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 84)
        {
            // At wave 84: 157, 158, 158, 159, 160 and 160.
            gameManager.SpawnEnemy(enemyDataBase[12],82 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[13],83 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[13],83 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[28],84 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[29],85 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[30],85 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 85)
        {
            // At wave 85 there are fourteen spawns: four entry 6 at 154, two at 155 and entry 13
            // at 158 with the fixed 3, four at 156, entries 28 and 29 at 157 and entry 30 at 160
            // with the fixed 3.
            gameManager.SpawnEnemy(enemyDataBase[6],79 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[6],79 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[6],79 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[6],79 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[6],80 + minusValue, 3, EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[6],80 + minusValue, 3, EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[13],83 + minusValue, 3, EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[18],81 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[20],81 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[23],81 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[24],81 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[28],82 + minusValue, 3, EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[29],82 + minusValue, 3, EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[30],85 + minusValue, 3, EnemyPosition());
        }
        else if (tableWave  == 86)
        {
            // At wave 86: 160, 160, 159, 159, 162, 162, 161 and 161.
            gameManager.SpawnEnemy(enemyDataBase[14],85 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[14],85 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[13],84 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[13],84 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[20],87 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[20],87 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[29],86 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[29],86 + minusValue, EnemyColor(), EnemyPosition());

        }
        else if (tableWave  == 87)
        {
            // At wave 87 the first four spawn at 160 and the last four at 162.
            gameManager.SpawnEnemy(enemyDataBase[14],85 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[14],85 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[14],85 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[15],85 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[26],87 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[26],87 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[29],87 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[30],87 + minusValue, EnemyColor(), EnemyPosition());
            
        }
        else if (tableWave  == 88)
        {
            // At wave 88: 160, four at 161, 162, then four at 163.
            gameManager.SpawnEnemy(enemyDataBase[12],85 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[13],86 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[14],86 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[15],86 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[15],86 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[27],87 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[28],88 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[29],88 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[30],88 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[30],88 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 89)
        {
            // At wave 89: 162, 162, 163, 164, 164 and 165.
            gameManager.SpawnEnemy(enemyDataBase[12],87 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[13],87 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[16],88 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[22],89 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[25],89 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[30],90 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 90)
        {
            // At wave 90, all with the fixed 3: 160, 160, entry 32 at 164, 162, 162, and entry 35
            // at 166.
            gameManager.SpawnEnemy(enemyDataBase[14],85 + minusValue, 3, EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[16],85 + minusValue, 3, EnemyPosition());

            gameManager.SpawnEnemy(enemyDataBase[32],89 + minusValue, 3, EnemyPosition());

            gameManager.SpawnEnemy(enemyDataBase[23],87 + minusValue, 3, EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[26],87 + minusValue, 3, EnemyPosition());

            gameManager.SpawnEnemy(enemyDataBase[35],91 + minusValue, 3, EnemyPosition());
        }
        else if (tableWave  == 91)
        {
            // At wave 91 the first three spawn at 164 and the last three at 166.
            gameManager.SpawnEnemy(enemyDataBase[16],89 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[16],89 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[17],89 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[25],91 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[27],91 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[29],91 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 92)
        {
            // At wave 92: three entry 17 at 165 and three entry 26 at 167.
            gameManager.SpawnEnemy(enemyDataBase[17],90 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[17],90 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[17],90 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[26],92 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[26],92 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[26],92 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 93)
        {
            // At wave 93: 165, 165, three at 166, 167, 167, then three at 168.
            gameManager.SpawnEnemy(enemyDataBase[16],90 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[16],90 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[17],91 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[17],91 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[18],91 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[27],92 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[27],92 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[29],93 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[29],93 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[29],93 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 94)
        {
            // At wave 94 the first three spawn at 167 and the last three at 169.
            gameManager.SpawnEnemy(enemyDataBase[16],92 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[18],92 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[19],92 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[29],94 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[30],94 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[30],94 + minusValue, EnemyColor(), EnemyPosition());

        }
        else if (tableWave  == 95)
        {
            // At wave 95, all with the fixed 3: two entry 20 at 168 and two entry 30 at 170.
            gameManager.SpawnEnemy(enemyDataBase[20],93 + minusValue, 3, EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[20],93 + minusValue, 3, EnemyPosition());

            gameManager.SpawnEnemy(enemyDataBase[30],95 + minusValue, 3, EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[30],95 + minusValue, 3, EnemyPosition());

        }
        else if (tableWave  == 96)
        {
            // At wave 96 the first three spawn at 169 and the last three at 171.
            gameManager.SpawnEnemy(enemyDataBase[17],94 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[19],94 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[21],94 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[26],96 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[27],96 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[28],96 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 97)
        {
            // At wave 97 the ten spawns run from 168 to 172.
            gameManager.SpawnEnemy(enemyDataBase[12],93 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[14],94 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[16],94 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[21],95 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[21],95 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[25],95 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[26],96 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[27],96 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[29],97 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[29],97 + minusValue, EnemyColor(), EnemyPosition());

        }
        else if (tableWave  == 98)
        {
            // At wave 98 the ten spawns run from 169 to 173.
            gameManager.SpawnEnemy(enemyDataBase[15],94 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[16],95 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[18],96 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[20],96 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[22],96 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[22],96 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[24],97 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[26],98 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[28],98 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[30],98 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave  == 99)
        {
            // At wave 99 the twelve spawns run from 169 to 174, the highest numbers of block 0.
            gameManager.SpawnEnemy(enemyDataBase[13],94 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[15],95 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[17],96 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[19],97 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[22],97 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[23],97 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[23],96 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[25],97 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[27],98 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[29],99 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[30],99 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[30],99 + minusValue, EnemyColor(), EnemyPosition());
        }
        else if (tableWave == 100)  //100
        {
            // At wave 100, block is already 1, so minusValue is 175, and the -100 in each number
            // compensates. For example, 97 - 100 + 175 = 172, so this row spans 172 to 176,
            // between wave 99's 169 to 174 and wave 101's 176, instead of jumping by 100. At wave
            // 200 it spans 272 to 276.
            gameManager.SpawnEnemy(enemyDataBase[11],97 - 100 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[12],97 - 100 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[14],97 - 100 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[19],98 - 100 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[19],98 - 100 + minusValue, EnemyColor(), EnemyPosition());

            // Entry 35 at 99 - 100 + 175 = 174 at wave 100, with the fixed 3.
            gameManager.SpawnEnemy(enemyDataBase[35],99 - 100 + minusValue, 3, EnemyPosition());

            gameManager.SpawnEnemy(enemyDataBase[16],99 - 100 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[18],99 - 100 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[20],99 - 100 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[28],100 - 100 + minusValue, EnemyColor(), EnemyPosition());
            gameManager.SpawnEnemy(enemyDataBase[27],100 - 100 + minusValue, EnemyColor(), EnemyPosition());

            // Entry 36 at 176 is the top of this row at wave 100. Entries 35 and 36 are the only
            // spawns here with the fixed 3.
            gameManager.SpawnEnemy(enemyDataBase[36],101 - 100 + minusValue, 3, EnemyPosition());
        }
    }
}
