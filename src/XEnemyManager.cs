using UnityEngine;
using System;
using System.Collections.Generic;

// Enemy manager class
public class XEnemyManager
{
    // Constants
    public const float HOME_UPDOWN_DURATION = 0.9f;
    public const float HOME_UPDOWN_OFFSET = 5.0f;        // In pixels
    public const float MIN_ATTACKTIMER = 0.5f;           // Minimum time to wait before enemy attack after entering quick new attack state
    public const float QUICK_ATTACKTIMER = 1.0f;         // The max post-quick-attack timer in seconds. Prevent cases when enemies are in home returning between quick attack, which causes enemies not enough time to enter the place

    // Enemy manager related
    protected JSceneManager m_sceneManagerRef = null;    // Reference to JSceneManager
    protected List<XEnemyBase> m_enemyList = new List<XEnemyBase>();
    protected XEnemyCrab m_enemyCrab = null;             // Crab enemy special

    // Stage progression related
    protected int m_waveIndex = 0;                       // Current wave
    protected float m_waveTime = 0.0f;                   // Time since start of current wave in seconds
    protected bool m_bProcessingWaveEntry = true;

    // Custom updown animation
    protected float m_homeUpdownOffset = 0.0f;           // Enemies' home up-down animation offset

    // Enemies attack related
    protected float m_nextAttackTimer = 0.0f;            // Timer until next attack

    // Enemies counting related
    protected int m_homeEnemyCount = 0;                  // Number of enemies with home position
    protected bool m_bAllHidden = false;                 // True if all enemies are in hidden state

    // XEnemyManager constructor
    public XEnemyManager(JSceneManager sceneManager)
    {
        m_sceneManagerRef = sceneManager;
    }

    // Get enemies list
    public List<XEnemyBase> EnemyList { get { return m_enemyList; } }

    // Get crab enemy
    public XEnemyCrab EnemyCrab { get { return m_enemyCrab; } }

    // Get updown animation offset
    public float HomeUpdownOffset { get { return m_homeUpdownOffset; } }

    // Get whether all the enemies are hidden
    public bool AllHidden { get { return m_bAllHidden; } }

    // Get episode info
    protected XEpisodeInfo EpisodeInfo { get { return ((XGameManager)m_sceneManagerRef).EpisodeInfo; } }

    // Get stage info from the current scene manager
    protected XStageInfo StageInfo
    {
        get
        {
            if (m_sceneManagerRef is XGameManager)
                return ((XGameManager)m_sceneManagerRef).StageInfo;
            if (m_sceneManagerRef is XStageViewerManager)
                return ((XStageViewerManager)m_sceneManagerRef).StageInfo;
            return null;
        }
    }

    // Create enemies
    public void Create(bool bTestMode = false)
    {
        int numFlyAwayEnemies = 0;
        int flyAwayLife = 0;
        int flyAwayTotalExp = 0;
        m_homeEnemyCount = 0;
        int homeLife = 0;
        int homeTotalExp = 0;
        int currentDrawLayer = 400;

        // Go through all the waves
        foreach (XWaveInfo waveInfo in StageInfo.m_waveList)
        {
            // And all the formations inside each wave
            foreach (XFormationInfo formationInfo in waveInfo.m_formationList)
            {
                // And finally, all the enemies inside each formation
                foreach (XEnemyInfo enemyInfo in formationInfo.m_enemyList)
                {
                    // Create the enemy
                    XEnemyBase newEnemy = CreateEnemy(enemyInfo);

                    // Set it starting draw layer
                    newEnemy.SetDrawLayer(currentDrawLayer);

                    // Lower the draw layer for the next enemy
                    currentDrawLayer = JTools.MinI(currentDrawLayer + 3, 699);

                    // And set it to its default state
                    if (bTestMode)
                    {
                        if (enemyInfo.m_myFormationInfo.IsFlyAway())
                            newEnemy.SetState((int)XEnemyBase.STATE.HIDDEN, true);
                        else
                            newEnemy.SetState((int)XEnemyBase.STATE.TEST, true);
                    }
                    else
                        newEnemy.SetState((int)XEnemyBase.STATE.STANDBY, true);

                    // Add to the global enemies manager
                    m_enemyList.Add(newEnemy);
                    enemyInfo.m_enemyRef = newEnemy;            // Update the enemy reference

                    // Update enemy statistics
                    if (enemyInfo.m_myFormationInfo.IsFlyAway())
                    {
                        numFlyAwayEnemies++;                        // Count number of fly away enemies
                        flyAwayLife += newEnemy.IniLife;            // Count total of fly away enemies initial life
                        flyAwayTotalExp += newEnemy.TotalExp;   // Count total of fly away enemies exp
                    }
                    else
                    {
                        m_homeEnemyCount++;                         // Count number of home enemies
                        homeLife += newEnemy.IniLife;               // Count total of home enemies initial life
                        homeTotalExp += newEnemy.TotalExp;      // Count total of home enemies exp
                    }
                }
            }
        }
        m_sceneManagerRef.DebugOutput(String.Format("Stage {0}-{1}", XGlobal.m_episode + 1, XGlobal.m_stage + 1));
        m_sceneManagerRef.DebugOutput(String.Format("Home Enemy: Count={0}, Life={1}, Exp={2}", m_homeEnemyCount, homeLife, homeTotalExp));
        m_sceneManagerRef.DebugOutput(String.Format("Fly Enemy: Count={0}, Life={1}, Exp={2}", numFlyAwayEnemies, flyAwayLife, flyAwayTotalExp));
        m_sceneManagerRef.DebugOutput(String.Format("Total: Count={0}, Life={1}, Exp={2}", m_homeEnemyCount + numFlyAwayEnemies, homeLife + flyAwayLife, homeTotalExp + flyAwayTotalExp));

        if (m_sceneManagerRef is XGameManager)
        {
            // If we have already cleared 3 stages, add crab to current stage, except for boss stage
            bool bAddCrab = (((XGameManager)m_sceneManagerRef).StageClearCount + 1) % 3 == 0;
            if (bAddCrab && !((XGameManager)m_sceneManagerRef).StageInfo.IsBossStage())
            {
                // Check if we already cleared 9 stages in game mode, if so, make the blue angry crab
                bool bBlueAngryCrab = ((XGameManager)m_sceneManagerRef).StageClearCount + 1 >= 9;

                // Create the crab
                m_enemyCrab = new XEnemyCrab(m_sceneManagerRef);
                m_enemyCrab.CreateCrab(bBlueAngryCrab);
                m_enemyCrab.SetDrawLayer(currentDrawLayer);
                m_enemyCrab.SetState((int)XEnemyCrab.STATE.STANDBY, true);

                // Lower the current draw layer for the next enemy
                currentDrawLayer = JTools.MinI(currentDrawLayer + 3, 699);
            }
        }

        m_bAllHidden = false;
        m_waveIndex = 0;
        m_waveTime = 0.0f;
        m_bProcessingWaveEntry = true;

        // Initialize attack timer
        if (!bTestMode)
            m_nextAttackTimer = JTools.RandomF(XEnemyManager.MIN_ATTACKTIMER, EpisodeInfo.m_nextAttackDelay.x);
    }

    // Destroy resources
    public void Destroy()
    {
        // Destroy enemies
        for (int index = 0; index < m_enemyList.Count; index++)
        {
            m_enemyList[index].Destroy();
            m_enemyList[index] = null;
        }
        m_enemyList.Clear();

        // Destroy crab enemy
        if (m_enemyCrab != null)
        {
            m_enemyCrab.Destroy();
            m_enemyCrab = null;
        }
    }

    // Update
    public void Update(float deltaTime)
    {
        // Update up and down offset
        m_homeUpdownOffset = Mathf.Sin(m_sceneManagerRef.SceneTime / HOME_UPDOWN_DURATION * Mathf.PI * 2.0f) * HOME_UPDOWN_OFFSET;

        int hiddenStateFlyAwayCount = 0;
        int hiddenStateHomeCount = 0;
        int homeStateCount = 0;
        int restStateCount = 0;
        int attackStateCount = 0;

        // Update Enemies
        for (int index = 0; index < m_enemyList.Count; index++)
        {
            // Count number of enemies in various state
            XEnemyBase enemy = m_enemyList[index];
            enemy.Update(deltaTime);

            if (enemy.State == (int)XEnemyBase.STATE.HIDDEN)
            {
                if (enemy.EnemyInfo.m_myFormationInfo.IsFlyAway())
                {
                    hiddenStateFlyAwayCount++;
                }
                else
                {
                    hiddenStateHomeCount++;
                }
            }
            else if (enemy.State == (int)XEnemyBase.STATE.HOME)
            {
                homeStateCount++;
            }
            else if (enemy.State == (int)XEnemyBase.STATE.REST)
            {
                restStateCount++;
            }
            else if (enemy.State == (int)XEnemyBase.STATE.ATTACK)
            {
                attackStateCount++;
            }
        }

        // Update all hidden state
        m_bAllHidden = hiddenStateFlyAwayCount + hiddenStateHomeCount >= m_enemyList.Count;

        // Update crab enemy if it exist
        if (m_enemyCrab != null)
            m_bAllHidden = m_bAllHidden && m_enemyCrab.State == (int)XEnemyCrab.STATE.HIDDEN;

        // Process stage progression
        ProcessStage(deltaTime);

        // Process enemies' attack logic
        ProcessAttack(deltaTime, homeStateCount, restStateCount, attackStateCount);

        // Process with crab enemy logic
        ProcessCrab(deltaTime, hiddenStateHomeCount);
    }

    // Process stage progression
    public void ProcessStage(float deltaTime)
    {
        if (m_waveIndex >= 0 && m_waveIndex < StageInfo.m_waveList.Count)
        {
            XWaveInfo waveInfo = StageInfo.m_waveList[m_waveIndex];

            // Process entering wave, start enemies moving out of cave
            if (m_bProcessingWaveEntry)
            {
                m_waveTime += deltaTime;
                if (m_waveTime >= waveInfo.m_startDelay)
                {
                    foreach (XFormationInfo formationInfo in waveInfo.m_formationList)
                    {
                        foreach (XEnemyInfo enemyInfo in formationInfo.m_enemyList)
                        {
                            enemyInfo.m_enemyRef.StartEntry();
                        }
                    }
                    m_bProcessingWaveEntry = false;
                }
            }
            else
            {
                // Has all enemies left the cave?
                bool bAllEnemiesLeftCave = true;
                foreach (XFormationInfo formationInfo in waveInfo.m_formationList)
                {
                    foreach (XEnemyInfo enemyInfo in formationInfo.m_enemyList)
                    {
                        if (enemyInfo.m_enemyRef.State == (int)XEnemyBase.STATE.ENTRY)
                        {
                            bAllEnemiesLeftCave = false;
                            break;
                        }
                    }
                }
                if (bAllEnemiesLeftCave)
                {
                    // Advance to next wave
                    m_waveIndex++;
                    m_waveTime = 0.0f;
                    m_bProcessingWaveEntry = true;
                }
            }
        }
    }

    // Process enemies' attack logic
    public void ProcessAttack(float deltaTime, int numEnemiesInHome, int numEnemiesInRest, int numEnemiesInAttack)
    {
        if (numEnemiesInHome > 0 || numEnemiesInRest > 0)
        {
            // If there are no attacking enemies currently, and the timer has been set to above 1.0 seconds, lower it down to 1.0 seconds
            // This prevent cases when enemies are in home returning between quick attack, which causes enemies not enough time to enter the place
            if (numEnemiesInAttack <= 1 && m_nextAttackTimer > XEnemyManager.QUICK_ATTACKTIMER)
                m_nextAttackTimer = JTools.RandomF(XEnemyManager.MIN_ATTACKTIMER, XEnemyManager.QUICK_ATTACKTIMER);

            m_nextAttackTimer -= deltaTime;
            if (m_nextAttackTimer <= 0.0f)
            {
                if (numEnemiesInAttack < EpisodeInfo.MaxNumAttacks)
                {
                    if (numEnemiesInHome > 0)
                    {
                        PickHomeEnemyToAttack(numEnemiesInHome);
                    }
                    else
                    {
                        PickRestEnemyToAttack(numEnemiesInRest);
                    }
                }

                // Reset timer
                m_nextAttackTimer = JTools.RandomF(EpisodeInfo.m_nextAttackDelay.x, EpisodeInfo.m_nextAttackDelay.y);
            }
        }
    }

    // Process with crab enemy logic
    public void ProcessCrab(float deltaTime, int hiddenStateHomeCount)
    {
        if (m_enemyCrab != null)
        {
            // Update crab enemy
            m_enemyCrab.Update(deltaTime);

            // If crab wakes state, when 1/2 of the enemies become hidden state, start the crab
            if (m_enemyCrab.State == (int)XEnemyCrab.STATE.STANDBY)
            {
                if (hiddenStateHomeCount >= m_homeEnemyCount / 2)
                {
                    // Crab go start it's own thing with random target enemy
                    m_enemyCrab.StartAttack();
                }
            }
        }
    }

    // Find number of enemies in a certain state
    public int FindNumEnemiesInState(int state)
    {
        int count = 0;
        for (int index = 0; index < m_enemyList.Count; index++)
        {
            if (m_enemyList[index].State == state)
                count++;
        }
        return count;
    }

    // Pick a random enemy to start attack
    protected bool PickHomeEnemyToAttack(int numEnemiesInHome)
    {
        if (numEnemiesInHome > 0)
        {
            int randomValue = JTools.RandomI(0, numEnemiesInHome);
            int counter = 0;
            for (int index = 0; index < m_enemyList.Count; index++)
            {
                if (m_enemyList[index].State == (int)XEnemyBase.STATE.HOME)
                {
                    if (counter == randomValue)
                    {
                        m_enemyList[index].StartAttack();
                        return true;
                    }
                    counter++;
                }
            }
        }
        return false;
    }

    // Pick a random enemy to start attack
    protected bool PickRestEnemyToAttack(int numEnemiesInReset)
    {
        if (numEnemiesInReset > 0)
        {
            int randomValue = JTools.RandomI(0, numEnemiesInReset);
            int counter = 0;
            for (int index = 0; index < m_enemyList.Count; index++)
            {
                if (m_enemyList[index].State == (int)XEnemyBase.STATE.REST)
                {
                    if (counter == randomValue)
                    {
                        m_enemyList[index].StartAttack();
                        return true;
                    }
                    counter++;
                }
            }
        }
        return false;
    }

    // Each enemy type may have different object sprite and behavior, create them here
    protected XEnemyBase CreateEnemy(XEnemyInfo enemyInfo)
    {
        XEnemyBase newEnemy = null;
        if (enemyInfo.m_enemyType == ENEMYTYPE.STARFISH)
            newEnemy = new XEnemyStarfish(m_sceneManagerRef);
        else if (enemyInfo.m_enemyType == ENEMYTYPE.SNAIL)
            newEnemy = new XEnemySnail(m_sceneManagerRef, false);
        else if (enemyInfo.m_enemyType == ENEMYTYPE.HONEYBEE)
            newEnemy = new XEnemyHoneybee(m_sceneManagerRef);
        else if (enemyInfo.m_enemyType == ENEMYTYPE.OWL)
            newEnemy = new XEnemyOwl(m_sceneManagerRef);
        else if (enemyInfo.m_enemyType == ENEMYTYPE.SQUID)
            newEnemy = new XEnemySquid(m_sceneManagerRef);
        else if (enemyInfo.m_enemyType == ENEMYTYPE.BUTTERFLY)
            newEnemy = new XEnemyButterfly(m_sceneManagerRef);
        else if (enemyInfo.m_enemyType == ENEMYTYPE.JELLYFISH)
            newEnemy = new XEnemyJellyfish(m_sceneManagerRef, false);
        else if (enemyInfo.m_enemyType == ENEMYTYPE.BAT)
            newEnemy = new XEnemyBat(m_sceneManagerRef);
        else if (enemyInfo.m_enemyType == ENEMYTYPE.PENGUIN)
            newEnemy = new XEnemyPenguin(m_sceneManagerRef);
        else if (enemyInfo.m_enemyType == ENEMYTYPE.SEAURCHIN)
            newEnemy = new XEnemySeaUrchin(m_sceneManagerRef);
        else if (enemyInfo.m_enemyType == ENEMYTYPE.MUSHROOM)
            newEnemy = new XEnemyMushroom(m_sceneManagerRef);
        else if (enemyInfo.m_enemyType == ENEMYTYPE.DRAGONFLY)
            newEnemy = new XEnemyDragonfly(m_sceneManagerRef);
        else if (enemyInfo.m_enemyType == ENEMYTYPE.RABBIT)
            newEnemy = new XEnemyRabbit(m_sceneManagerRef);
        else if (enemyInfo.m_enemyType == ENEMYTYPE.SNAIL_RED)
            newEnemy = new XEnemySnail(m_sceneManagerRef, true);
        else if (enemyInfo.m_enemyType == ENEMYTYPE.JELLYFISH_KING)
            newEnemy = new XEnemyJellyfish(m_sceneManagerRef, true);

        if (newEnemy != null)
            newEnemy.CreateEnemy(enemyInfo);

        return newEnemy;
    }
}
