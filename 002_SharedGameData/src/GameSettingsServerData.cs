/*
 * Holds server-side game settings and converts them between three forms: the in-memory fields, a
 * PlayerIO DatabaseObject (Load and Save) and a compact binary stream (WriteToBytes and
 * ReadFromBytes), where all four methods override BaseData members. Load and Save are paired by
 * key name, so a field survives a database round trip only when both methods use the same string
 * key. WriteToBytes and ReadFromBytes are paired by position, so every value must be read back in
 * exactly the order and width it was written. The nested collectible rules and the two push
 * notifications are rebuilt as new objects whenever they are present, and absent arrays and
 * sub-objects become null in both formats.
 */
using System;
using System.IO;
using PlayerIOClient;

namespace SharedGameData
{
    /// <summary>
    /// Serializable only marks the type for .NET runtime serialization and is separate from the two
    /// hand-written formats below. The field initializers matter only on a freshly constructed
    /// instance, because Load and ReadFromBytes each assign every instance field.
    /// </summary>
    [Serializable]
    public class GameSettingsServerData : BaseData
    {
        public const int GeneratedHashCode = -2131065567;
        /// <summary>
        /// Null when the source has no collectibleRules entry. Otherwise it holds three group-count
        /// totals and a perTypeRules array, which may itself be null and may contain null entries.
        /// </summary>
        public CollectibleScoringAndGenerationRules collectibleRules;

        /// <summary>
        /// Holds five string parts. After Load every part is non-null, because missing keys become
        /// empty strings. After ReadFromBytes a part can be null, because the binary form records
        /// presence with a flag per string.
        /// </summary>
        public PushNotification genericRewardNotification;

        /// <summary>
        /// These slot and stat counts take their initializer values (1, 1, 6, 1, 3, 3) only until
        /// Load runs. Load reads each with a default of 0, so a missing key gives 0 here, not the
        /// initializer. For example, maxTrickSlotCount becomes 0, not 6, if its key is absent.
        /// </summary>
        public int initialNativeStatValue = 1;

        public int initialTrickSlotCount = 1;

        public int maxTrickSlotCount = 6;

        public int initialBuffSlotCount = 1;

        public int maxBuffSlotCount = 3;

        public int statPointsPerLevel = 3;

        /// <summary>
        /// Every int and float array in this class follows the same rules. A null array means the
        /// key or length was absent. An empty array is distinct from null and survives both
        /// formats. In the binary stream each array is written as a 16-bit length followed by its
        /// elements.
        /// </summary>
        public int[] experienceToLevel;

        public int[] baseExperience;

        public int[] baseCash;

        public int maxTricksPerRun = 5;

        /// <summary>
        /// A float field, so the binary stream carries it as a 4-byte single. Load's fallback for a
        /// missing key is 0f, not 0.002f.
        /// </summary>
        public float trickMultiplier = 0.002f;

        public int[] trickSlotUnlockLevels;

        public int[] buffSlotUnlockLevels;

        public float collectibleMultiplier = 0.002f;

        /// <summary>
        /// Loaded, saved, written and read with the same null-or-array rules as every other int
        /// array in this class.
        /// </summary>
        public int[] proDiamonds;

        /// <summary>
        /// The Elo settings are doubles and take 8 bytes each in the binary stream. The
        /// initializers place startingElo (1000) between minimumElo (100) and maximumElo (10000),
        /// but nothing in this class checks that order after loading.
        /// </summary>
        public double startingElo = 1000.0;

        public double minimumElo = 100.0;

        public double maximumElo = 10000.0;

        public double eloSortVariance = 5.0;

        /// <summary>
        /// Bracket sizing and the friend cap are plain ints. The two Elo-difference limits that
        /// follow are doubles, like the other Elo values.
        /// </summary>
        public int competitorsPerBracket = 50;

        public int friendLimit = 250;

        public int maxFriendsPerBracket = 10;

        public double maxCompetitorEloDifference = 100.0;

        public double maxFriendEloDifference = 50.0;

        /// <summary>
        /// A float array, so Load uses DatabaseArray.GetFloat and ReadFromBytes uses ReadSingle,
        /// unlike the int arrays around it.
        /// </summary>
        public float[] defaultLeagueBoundaries;

        /// <summary>
        /// Declared here, but both binary methods handle it directly after
        /// genericRewardNotification, before any scalar. The binary order therefore does not follow
        /// declaration order.
        /// </summary>
        public PushNotification topScoreRewardNotification;

        /// <summary>
        /// The bracket and high-score reward arrays mix types: bracketRankingBaseCash and
        /// bracketDiamondReward are int arrays, and the three multiplier arrays are float arrays.
        /// Each array keeps its own element width in the binary stream.
        /// </summary>
        public int[] bracketRankingBaseCash;

        public float[] leagueCashMultiplier;

        public int[] bracketDiamondReward;

        public float[] bracketCashMultiplier;

        public float[] highScoreCashMultiplier;

        /// <summary>
        /// These reward and ticket timing values are ints written as 4 bytes each. A missing
        /// database key loads as 0.
        /// </summary>
        public int maxDaysToComputeRewards = 7;

        public int freeDailyTickets = 2;

        public int ticketRegenTime = 1800;

        /// <summary>
        /// Has no initializer, so a new instance holds null. Save then omits the key, and a later
        /// Load reads it back as an empty string, not null.
        /// </summary>
        public string currentVersionId;

        public int adCooldownTime = 300;

        /// <summary>
        /// Load replaces the "1.0" initializer with an empty string if the database has no
        /// androidVersionId key.
        /// </summary>
        public string androidVersionId = "1.0";

        /// <summary>
        /// The three collectible reward arrays are stored back to back in both formats, between
        /// androidVersionId and startingCoins.
        /// </summary>
        public int[] collectibleDailyDiamonds;

        public int[] collectibleLifeTimeCollectibleRequirementPerLevel;

        public int[] collectibleLifeTimeDiamondsForLevel;

        public int startingCoins = 2000;

        /// <summary>
        /// Load does not keep the -1 initializers on this field and the next few fields. A missing
        /// key yields 0 instead.
        /// </summary>
        public int maxGamesUserCanCreate = -1;

        /// <summary>
        /// 86400 is 24 × 60 × 60, one day in seconds.
        /// </summary>
        public int dailyRewardsTimeoutSeconds = 86400;

        public int matchMakingKeepAliveTime = 300000;

        public int friendsGameKeepAliveTime = 300000;

        public int gameOverListSize = 10;

        public int gameOverLifeTimeInDays = -1;

        public int maxConcurrentGames = -1;

        public int maxGamesPerOpponent = -1;

        /// <summary>
        /// A float written as a 4-byte single and read with ReadSingle. It sits just before
        /// defaultItems at the end of the binary stream.
        /// </summary>
        public float totalTimeForThinkingInDays = 30f;

        /// <summary>
        /// The last field in both the database and binary forms. A length of -1 or any other
        /// negative value read from the stream leaves it null.
        /// </summary>
        public int[] defaultItems;

        /// <summary>
        /// Rebuilds every field from dbObj, overwriting whatever the instance held. Sub-objects and
        /// arrays are checked with Contains and set to null when missing. Scalars and strings are
        /// always assigned, using 0, 0f, 0.0 or "" as fallbacks, so there is no case in which a
        /// field keeps its previous value.
        /// </summary>
        public override void Load(DatabaseObject dbObj)
        {
            // Without this Contains check, GetObject would be called on a key that does not exist.
            // When the key is absent, the whole rules object stays null instead of becoming an
            // object full of zeros.
            if (dbObj.Contains("collectibleRules"))
            {
                DatabaseObject rulesObject = dbObj.GetObject("collectibleRules");
                collectibleRules = new CollectibleScoringAndGenerationRules();
                // The three totals fall back to 0 independently. A rules object missing only one
                // of them still loads, with that value set to 0.
                collectibleRules.totalMinimumGroupCount = rulesObject.GetInt("totalMinimumGroupCount", 0);
                collectibleRules.totalMaximumGroupCount = rulesObject.GetInt("totalMaximumGroupCount", 0);
                collectibleRules.maximumGroupCollectibleCount = rulesObject.GetInt("maximumGroupCollectibleCount", 0);
                // The perTypeRules key is optional inside the rules object. When it is missing,
                // the rules object exists but its per-type array is null, and Save reproduces this
                // by omitting the key.
                if (rulesObject.Contains("perTypeRules"))
                {
                    DatabaseArray rulesArray = rulesObject.GetArray("perTypeRules");
                    // The array is sized from the database array's Count, so its indices match the
                    // stored indices one for one. For example, a stored array of 3 entries gives
                    // perTypeRules.Length 3.
                    collectibleRules.perTypeRules = new PerTypeCollectibleRules[rulesArray.Count];
                    for (int j = 0; j < rulesArray.Count; j++)
                    {
                        // An index that Contains reports as absent becomes a null rule, not an
                        // empty one. Save skips null rules when writing, so these holes are kept.
                        if (rulesArray.Contains(j))
                        {
                            DatabaseObject ruleObject = rulesArray.GetObject(j);
                            collectibleRules.perTypeRules[j] = new PerTypeCollectibleRules();
                            // The stored int is cast directly to CollectibleType without a range
                            // check. Any integer, including one with no named enum member, becomes
                            // the type value. A missing key gives the enum's zero value.
                            collectibleRules.perTypeRules[j].type = (CollectibleType)ruleObject.GetInt("type", 0);
                            collectibleRules.perTypeRules[j].minimumGroupCount = ruleObject.GetInt("minimumGroupCount",
                                0);
                            collectibleRules.perTypeRules[j].maximumGroupCount = ruleObject.GetInt("maximumGroupCount",
                                0);
                            collectibleRules.perTypeRules[j].diamondValue = ruleObject.GetInt("diamondValue", 0);
                            collectibleRules.perTypeRules[j].singleCollectibleScore =
                                ruleObject.GetInt("singleCollectibleScore", 0);
                            // The two per-type score arrays are optional. Each is null when its
                            // key is absent, and an element missing inside a present array reads
                            // as 0.
                            if (ruleObject.Contains("wholeSetScoreArray"))
                            {
                                DatabaseArray scoreArray = ruleObject.GetArray("wholeSetScoreArray");
                                collectibleRules.perTypeRules[j].wholeSetScoreArray = new int[scoreArray.Count];
                                for (int k = 0; k < scoreArray.Count; k++)
                                {
                                    collectibleRules.perTypeRules[j].wholeSetScoreArray[k] = scoreArray.GetInt(k, 0);
                                }
                            }
                            else
                            {
                                // Assigned explicitly even though a new PerTypeCollectibleRules
                                // object is created just above. This keeps the absent case visibly
                                // tied to null.
                                collectibleRules.perTypeRules[j].wholeSetScoreArray = null;
                            }

                            if (ruleObject.Contains("allInOneBonusArray"))
                            {
                                DatabaseArray bonusArray = ruleObject.GetArray("allInOneBonusArray");
                                collectibleRules.perTypeRules[j].allInOneBonusArray = new int[bonusArray.Count];
                                for (int l = 0; l < bonusArray.Count; l++)
                                {
                                    collectibleRules.perTypeRules[j].allInOneBonusArray[l] = bonusArray.GetInt(l,
                                        0);
                                }
                            }
                            else
                            {
                                // Mirrors the wholeSetScoreArray branch. A rule can carry either
                                // array alone, both or neither.
                                collectibleRules.perTypeRules[j].allInOneBonusArray = null;
                            }
                        }
                        else
                        {
                            collectibleRules.perTypeRules[j] = null;
                        }
                    }
                }
                else
                {
                    collectibleRules.perTypeRules = null;
                }
            }
            else
            {
                // Clears any rules from an earlier load, so calling Load twice on one instance
                // cannot leave stale rules behind.
                collectibleRules = null;
            }

            // Unlike the rules and the arrays, the notification's string parts default to "" when
            // missing. A notification read from the database therefore never has null parts, even
            // if Save skipped null parts when writing.
            if (dbObj.Contains("genericRewardNotification"))
            {
                DatabaseObject notificationObject = dbObj.GetObject("genericRewardNotification");
                genericRewardNotification = new PushNotification();
                genericRewardNotification.basicMessage = notificationObject.GetString("basicMessage", "");
                genericRewardNotification.richTitle = notificationObject.GetString("richTitle", "");
                genericRewardNotification.richMessage = notificationObject.GetString("richMessage", "");
                genericRewardNotification.richContentType = notificationObject.GetString("richContentType", "");
                genericRewardNotification.richIcon = notificationObject.GetString("richIcon", "");
            }
            else
            {
                genericRewardNotification = null;
            }

            // Loaded with the same five-string logic as genericRewardNotification, into a separate
            // new object. The two notifications never share an instance.
            if (dbObj.Contains("topScoreRewardNotification"))
            {
                DatabaseObject notificationObject = dbObj.GetObject("topScoreRewardNotification");
                topScoreRewardNotification = new PushNotification();
                topScoreRewardNotification.basicMessage = notificationObject.GetString("basicMessage", "");
                topScoreRewardNotification.richTitle = notificationObject.GetString("richTitle", "");
                topScoreRewardNotification.richMessage = notificationObject.GetString("richMessage", "");
                topScoreRewardNotification.richContentType = notificationObject.GetString("richContentType", "");
                topScoreRewardNotification.richIcon = notificationObject.GetString("richIcon", "");
            }
            else
            {
                topScoreRewardNotification = null;
            }

            // Scalars are read unconditionally with a 0 fallback, so a document missing a key
            // loads a zero, not the field initializer.
            initialNativeStatValue = dbObj.GetInt("initialNativeStatValue", 0);
            initialTrickSlotCount = dbObj.GetInt("initialTrickSlotCount", 0);
            maxTrickSlotCount = dbObj.GetInt("maxTrickSlotCount", 0);
            initialBuffSlotCount = dbObj.GetInt("initialBuffSlotCount", 0);
            maxBuffSlotCount = dbObj.GetInt("maxBuffSlotCount", 0);
            statPointsPerLevel = dbObj.GetInt("statPointsPerLevel", 0);
            // The same Contains, then size, then copy pattern repeats for every int array below.
            // Elements missing inside a present array read as 0, and the result's Length always
            // equals the stored Count.
            if (dbObj.Contains("experienceToLevel"))
            {
                DatabaseArray array = dbObj.GetArray("experienceToLevel");
                experienceToLevel = new int[array.Count];
                for (int i = 0; i < array.Count; i++)
                {
                    experienceToLevel[i] = array.GetInt(i, 0);
                }
            }
            else
            {
                experienceToLevel = null;
            }

            if (dbObj.Contains("baseExperience"))
            {
                DatabaseArray array = dbObj.GetArray("baseExperience");
                baseExperience = new int[array.Count];
                for (int i = 0; i < array.Count; i++)
                {
                    baseExperience[i] = array.GetInt(i, 0);
                }
            }
            else
            {
                baseExperience = null;
            }

            if (dbObj.Contains("baseCash"))
            {
                DatabaseArray array = dbObj.GetArray("baseCash");
                baseCash = new int[array.Count];
                for (int i = 0; i < array.Count; i++)
                {
                    baseCash[i] = array.GetInt(i, 0);
                }
            }
            else
            {
                baseCash = null;
            }

            maxTricksPerRun = dbObj.GetInt("maxTricksPerRun", 0);
            // Read as a float with a 0f fallback. Both multipliers use GetFloat, matching their
            // float fields.
            trickMultiplier = dbObj.GetFloat("trickMultiplier", 0f);
            if (dbObj.Contains("trickSlotUnlockLevels"))
            {
                DatabaseArray array = dbObj.GetArray("trickSlotUnlockLevels");
                trickSlotUnlockLevels = new int[array.Count];
                for (int i = 0; i < array.Count; i++)
                {
                    trickSlotUnlockLevels[i] = array.GetInt(i, 0);
                }
            }
            else
            {
                trickSlotUnlockLevels = null;
            }

            if (dbObj.Contains("buffSlotUnlockLevels"))
            {
                DatabaseArray array = dbObj.GetArray("buffSlotUnlockLevels");
                buffSlotUnlockLevels = new int[array.Count];
                for (int i = 0; i < array.Count; i++)
                {
                    buffSlotUnlockLevels[i] = array.GetInt(i, 0);
                }
            }
            else
            {
                buffSlotUnlockLevels = null;
            }

            collectibleMultiplier = dbObj.GetFloat("collectibleMultiplier", 0f);
            if (dbObj.Contains("proDiamonds"))
            {
                DatabaseArray array = dbObj.GetArray("proDiamonds");
                proDiamonds = new int[array.Count];
                for (int i = 0; i < array.Count; i++)
                {
                    proDiamonds[i] = array.GetInt(i, 0);
                }
            }
            else
            {
                proDiamonds = null;
            }

            // The Elo values and the two Elo-difference limits are read as doubles with a 0.0
            // fallback. With all keys missing, minimumElo, maximumElo and startingElo are all 0.
            startingElo = dbObj.GetDouble("startingElo", 0.0);
            minimumElo = dbObj.GetDouble("minimumElo", 0.0);
            maximumElo = dbObj.GetDouble("maximumElo", 0.0);
            eloSortVariance = dbObj.GetDouble("eloSortVariance", 0.0);
            competitorsPerBracket = dbObj.GetInt("competitorsPerBracket", 0);
            friendLimit = dbObj.GetInt("friendLimit", 0);
            maxFriendsPerBracket = dbObj.GetInt("maxFriendsPerBracket", 0);
            maxCompetitorEloDifference = dbObj.GetDouble("maxCompetitorEloDifference", 0.0);
            maxFriendEloDifference = dbObj.GetDouble("maxFriendEloDifference", 0.0);
            // This array uses GetFloat per element because the field is float[]. A missing element
            // reads as 0f.
            if (dbObj.Contains("defaultLeagueBoundaries"))
            {
                DatabaseArray array = dbObj.GetArray("defaultLeagueBoundaries");
                defaultLeagueBoundaries = new float[array.Count];
                for (int i = 0; i < array.Count; i++)
                {
                    defaultLeagueBoundaries[i] = array.GetFloat(i, 0f);
                }
            }
            else
            {
                defaultLeagueBoundaries = null;
            }

            if (dbObj.Contains("bracketRankingBaseCash"))
            {
                DatabaseArray array = dbObj.GetArray("bracketRankingBaseCash");
                bracketRankingBaseCash = new int[array.Count];
                for (int i = 0; i < array.Count; i++)
                {
                    bracketRankingBaseCash[i] = array.GetInt(i, 0);
                }
            }
            else
            {
                bracketRankingBaseCash = null;
            }

            // leagueCashMultiplier, bracketCashMultiplier and highScoreCashMultiplier are float
            // arrays. bracketRankingBaseCash and bracketDiamondReward, loaded between them, are
            // int arrays.
            if (dbObj.Contains("leagueCashMultiplier"))
            {
                DatabaseArray array = dbObj.GetArray("leagueCashMultiplier");
                leagueCashMultiplier = new float[array.Count];
                for (int i = 0; i < array.Count; i++)
                {
                    leagueCashMultiplier[i] = array.GetFloat(i, 0f);
                }
            }
            else
            {
                leagueCashMultiplier = null;
            }

            if (dbObj.Contains("bracketDiamondReward"))
            {
                DatabaseArray array = dbObj.GetArray("bracketDiamondReward");
                bracketDiamondReward = new int[array.Count];
                for (int i = 0; i < array.Count; i++)
                {
                    bracketDiamondReward[i] = array.GetInt(i, 0);
                }
            }
            else
            {
                bracketDiamondReward = null;
            }

            if (dbObj.Contains("bracketCashMultiplier"))
            {
                DatabaseArray array = dbObj.GetArray("bracketCashMultiplier");
                bracketCashMultiplier = new float[array.Count];
                for (int i = 0; i < array.Count; i++)
                {
                    bracketCashMultiplier[i] = array.GetFloat(i, 0f);
                }
            }
            else
            {
                bracketCashMultiplier = null;
            }

            if (dbObj.Contains("highScoreCashMultiplier"))
            {
                DatabaseArray array = dbObj.GetArray("highScoreCashMultiplier");
                highScoreCashMultiplier = new float[array.Count];
                for (int i = 0; i < array.Count; i++)
                {
                    highScoreCashMultiplier[i] = array.GetFloat(i, 0f);
                }
            }
            else
            {
                highScoreCashMultiplier = null;
            }

            maxDaysToComputeRewards = dbObj.GetInt("maxDaysToComputeRewards", 0);
            freeDailyTickets = dbObj.GetInt("freeDailyTickets", 0);
            ticketRegenTime = dbObj.GetInt("ticketRegenTime", 0);
            // Both version strings fall back to "" when missing. Neither can be null after Load,
            // unlike after ReadFromBytes.
            currentVersionId = dbObj.GetString("currentVersionId", "");
            adCooldownTime = dbObj.GetInt("adCooldownTime", 0);
            androidVersionId = dbObj.GetString("androidVersionId", "");
            if (dbObj.Contains("collectibleDailyDiamonds"))
            {
                DatabaseArray array = dbObj.GetArray("collectibleDailyDiamonds");
                collectibleDailyDiamonds = new int[array.Count];
                for (int i = 0; i < array.Count; i++)
                {
                    collectibleDailyDiamonds[i] = array.GetInt(i, 0);
                }
            }
            else
            {
                collectibleDailyDiamonds = null;
            }

            if (dbObj.Contains("collectibleLifeTimeCollectibleRequirementPerLevel"))
            {
                DatabaseArray array = dbObj.GetArray("collectibleLifeTimeCollectibleRequirementPerLevel");
                collectibleLifeTimeCollectibleRequirementPerLevel = new int[array.Count];
                for (int i = 0; i < array.Count; i++)
                {
                    collectibleLifeTimeCollectibleRequirementPerLevel[i] = array.GetInt(i, 0);
                }
            }
            else
            {
                collectibleLifeTimeCollectibleRequirementPerLevel = null;
            }

            if (dbObj.Contains("collectibleLifeTimeDiamondsForLevel"))
            {
                DatabaseArray array = dbObj.GetArray("collectibleLifeTimeDiamondsForLevel");
                collectibleLifeTimeDiamondsForLevel = new int[array.Count];
                for (int i = 0; i < array.Count; i++)
                {
                    collectibleLifeTimeDiamondsForLevel[i] = array.GetInt(i, 0);
                }
            }
            else
            {
                collectibleLifeTimeDiamondsForLevel = null;
            }

            // These game-limit values are read with a 0 fallback, so their -1 initializers are not
            // kept for missing keys.
            startingCoins = dbObj.GetInt("startingCoins", 0);
            maxGamesUserCanCreate = dbObj.GetInt("maxGamesUserCanCreate", 0);
            dailyRewardsTimeoutSeconds = dbObj.GetInt("dailyRewardsTimeoutSeconds", 0);
            matchMakingKeepAliveTime = dbObj.GetInt("matchMakingKeepAliveTime", 0);
            friendsGameKeepAliveTime = dbObj.GetInt("friendsGameKeepAliveTime", 0);
            gameOverListSize = dbObj.GetInt("gameOverListSize", 0);
            gameOverLifeTimeInDays = dbObj.GetInt("gameOverLifeTimeInDays", 0);
            maxConcurrentGames = dbObj.GetInt("maxConcurrentGames", 0);
            maxGamesPerOpponent = dbObj.GetInt("maxGamesPerOpponent", 0);
            // Read with GetFloat and a 0f fallback, not the 30f initializer.
            totalTimeForThinkingInDays = dbObj.GetFloat("totalTimeForThinkingInDays", 0f);
            // The final array loaded. It follows the same null-when-absent rule as every other
            // array.
            if (dbObj.Contains("defaultItems"))
            {
                DatabaseArray array = dbObj.GetArray("defaultItems");
                defaultItems = new int[array.Count];
                for (int i = 0; i < array.Count; i++)
                {
                    defaultItems[i] = array.GetInt(i, 0);
                }
            }
            else
            {
                defaultItems = null;
            }
        }

        /// <summary>
        /// Writes every field into the caller's dbObj using the same keys Load reads. Save never
        /// removes keys: a null sub-object, array or string simply leaves whatever dbObj already
        /// holds under that key. Scalars are always written, so they overwrite any earlier value.
        /// </summary>
        public override void Save(DatabaseObject dbObj)
        {
            // A null rules object produces no collectibleRules key at all, and Load turns that
            // back into null.
            if (collectibleRules != null)
            {
                DatabaseObject rulesObject = new DatabaseObject();
                // The three totals are always written when the rules object exists, even if they
                // are 0.
                rulesObject.Set("totalMinimumGroupCount", collectibleRules.totalMinimumGroupCount);
                rulesObject.Set("totalMaximumGroupCount", collectibleRules.totalMaximumGroupCount);
                rulesObject.Set("maximumGroupCollectibleCount", collectibleRules.maximumGroupCollectibleCount);
                // When perTypeRules is null no key is written, and Load restores the array as
                // null. An empty array is written as an empty DatabaseArray.
                if (collectibleRules.perTypeRules != null)
                {
                    DatabaseArray rulesArray = new DatabaseArray();
                    for (int i = 0; i < collectibleRules.perTypeRules.Length; i++)
                    {
                        // Null rules are skipped, but the non-null ones are still set at their
                        // original index i, so positions are kept as they were in memory.
                        if (collectibleRules.perTypeRules[i] != null)
                        {
                            DatabaseObject ruleObject = new DatabaseObject();
                            // The enum is stored as its int value, which Load casts back to
                            // CollectibleType.
                            ruleObject.Set("type", (int)collectibleRules.perTypeRules[i].type);
                            ruleObject.Set("minimumGroupCount", collectibleRules.perTypeRules[i].minimumGroupCount);
                            ruleObject.Set("maximumGroupCount", collectibleRules.perTypeRules[i].maximumGroupCount);
                            ruleObject.Set("diamondValue", collectibleRules.perTypeRules[i].diamondValue);
                            ruleObject.Set("singleCollectibleScore",
                                collectibleRules.perTypeRules[i].singleCollectibleScore);
                            // A null score array produces no key, which Load reads back as null.
                            // An empty array is written as an empty DatabaseArray and reads back
                            // as an empty array.
                            if (collectibleRules.perTypeRules[i].wholeSetScoreArray != null)
                            {
                                DatabaseArray scoreArray = new DatabaseArray();
                                for (int j = 0; j < collectibleRules.perTypeRules[i].wholeSetScoreArray.Length; j++)
                                {
                                    scoreArray.Set(j, collectibleRules.perTypeRules[i].wholeSetScoreArray[j]);
                                }

                                ruleObject.Set("wholeSetScoreArray", scoreArray);
                            }

                            if (collectibleRules.perTypeRules[i].allInOneBonusArray != null)
                            {
                                DatabaseArray bonusArray = new DatabaseArray();
                                for (int k = 0; k < collectibleRules.perTypeRules[i].allInOneBonusArray.Length; k++)
                                {
                                    bonusArray.Set(k, collectibleRules.perTypeRules[i].allInOneBonusArray[k]);
                                }

                                ruleObject.Set("allInOneBonusArray", bonusArray);
                            }

                            // Set at index i, not appended, so rule positions in the database
                            // match perTypeRules positions.
                            rulesArray.Set(i, ruleObject);
                        }
                    }

                    rulesObject.Set("perTypeRules", rulesArray);
                }

                dbObj.Set("collectibleRules", rulesObject);
            }

            // Each notification part is written only when non-null. After a database round trip a
            // null part comes back as "", because Load uses an empty-string fallback.
            if (genericRewardNotification != null)
            {
                DatabaseObject notificationObject = new DatabaseObject();
                if (genericRewardNotification.basicMessage != null)
                    notificationObject.Set("basicMessage", genericRewardNotification.basicMessage);
                if (genericRewardNotification.richTitle != null)
                    notificationObject.Set("richTitle", genericRewardNotification.richTitle);
                if (genericRewardNotification.richMessage != null)
                    notificationObject.Set("richMessage", genericRewardNotification.richMessage);
                if (genericRewardNotification.richContentType != null)
                    notificationObject.Set("richContentType", genericRewardNotification.richContentType);
                if (genericRewardNotification.richIcon != null)
                    notificationObject.Set("richIcon", genericRewardNotification.richIcon);
                dbObj.Set("genericRewardNotification", notificationObject);
            }

            // Same per-part null checks as genericRewardNotification, written under its own key.
            if (topScoreRewardNotification != null)
            {
                DatabaseObject notificationObject = new DatabaseObject();
                if (topScoreRewardNotification.basicMessage != null)
                    notificationObject.Set("basicMessage", topScoreRewardNotification.basicMessage);
                if (topScoreRewardNotification.richTitle != null)
                    notificationObject.Set("richTitle", topScoreRewardNotification.richTitle);
                if (topScoreRewardNotification.richMessage != null)
                    notificationObject.Set("richMessage", topScoreRewardNotification.richMessage);
                if (topScoreRewardNotification.richContentType != null)
                    notificationObject.Set("richContentType", topScoreRewardNotification.richContentType);
                if (topScoreRewardNotification.richIcon != null)
                    notificationObject.Set("richIcon", topScoreRewardNotification.richIcon);
                dbObj.Set("topScoreRewardNotification", notificationObject);
            }

            // These scalars are written unconditionally, so every Save replaces their stored
            // values, including zeros.
            dbObj.Set("initialNativeStatValue", initialNativeStatValue);
            dbObj.Set("initialTrickSlotCount", initialTrickSlotCount);
            dbObj.Set("maxTrickSlotCount", maxTrickSlotCount);
            dbObj.Set("initialBuffSlotCount", initialBuffSlotCount);
            dbObj.Set("maxBuffSlotCount", maxBuffSlotCount);
            dbObj.Set("statPointsPerLevel", statPointsPerLevel);
            // Each array below is copied element by element into a new DatabaseArray at matching
            // indices, and the key is written only for a non-null field. For example, {100, 250}
            // becomes a two-element array under experienceToLevel.
            if (experienceToLevel != null)
            {
                DatabaseArray array = new DatabaseArray();
                for (int i = 0; i < experienceToLevel.Length; i++)
                {
                    array.Set(i, experienceToLevel[i]);
                }

                dbObj.Set("experienceToLevel", array);
            }

            if (baseExperience != null)
            {
                DatabaseArray array = new DatabaseArray();
                for (int i = 0; i < baseExperience.Length; i++)
                {
                    array.Set(i, baseExperience[i]);
                }

                dbObj.Set("baseExperience", array);
            }

            if (baseCash != null)
            {
                DatabaseArray array = new DatabaseArray();
                for (int i = 0; i < baseCash.Length; i++)
                {
                    array.Set(i, baseCash[i]);
                }

                dbObj.Set("baseCash", array);
            }

            dbObj.Set("maxTricksPerRun", maxTricksPerRun);
            // Written from the float field. Load reads it back with GetFloat.
            dbObj.Set("trickMultiplier", trickMultiplier);
            if (trickSlotUnlockLevels != null)
            {
                DatabaseArray array = new DatabaseArray();
                for (int i = 0; i < trickSlotUnlockLevels.Length; i++)
                {
                    array.Set(i, trickSlotUnlockLevels[i]);
                }

                dbObj.Set("trickSlotUnlockLevels", array);
            }

            if (buffSlotUnlockLevels != null)
            {
                DatabaseArray array = new DatabaseArray();
                for (int i = 0; i < buffSlotUnlockLevels.Length; i++)
                {
                    array.Set(i, buffSlotUnlockLevels[i]);
                }

                dbObj.Set("buffSlotUnlockLevels", array);
            }

            dbObj.Set("collectibleMultiplier", collectibleMultiplier);
            if (proDiamonds != null)
            {
                DatabaseArray array = new DatabaseArray();
                for (int i = 0; i < proDiamonds.Length; i++)
                {
                    array.Set(i, proDiamonds[i]);
                }

                dbObj.Set("proDiamonds", array);
            }

            // Elo values are written as doubles, matching Load's GetDouble calls.
            dbObj.Set("startingElo", startingElo);
            dbObj.Set("minimumElo", minimumElo);
            dbObj.Set("maximumElo", maximumElo);
            dbObj.Set("eloSortVariance", eloSortVariance);
            dbObj.Set("competitorsPerBracket", competitorsPerBracket);
            dbObj.Set("friendLimit", friendLimit);
            dbObj.Set("maxFriendsPerBracket", maxFriendsPerBracket);
            dbObj.Set("maxCompetitorEloDifference", maxCompetitorEloDifference);
            dbObj.Set("maxFriendEloDifference", maxFriendEloDifference);
            // Float arrays are copied element by element like the int arrays. Load reads them back
            // with GetFloat.
            if (defaultLeagueBoundaries != null)
            {
                DatabaseArray array = new DatabaseArray();
                for (int i = 0; i < defaultLeagueBoundaries.Length; i++)
                {
                    array.Set(i, defaultLeagueBoundaries[i]);
                }

                dbObj.Set("defaultLeagueBoundaries", array);
            }

            if (bracketRankingBaseCash != null)
            {
                DatabaseArray array = new DatabaseArray();
                for (int i = 0; i < bracketRankingBaseCash.Length; i++)
                {
                    array.Set(i, bracketRankingBaseCash[i]);
                }

                dbObj.Set("bracketRankingBaseCash", array);
            }

            if (leagueCashMultiplier != null)
            {
                DatabaseArray array = new DatabaseArray();
                for (int i = 0; i < leagueCashMultiplier.Length; i++)
                {
                    array.Set(i, leagueCashMultiplier[i]);
                }

                dbObj.Set("leagueCashMultiplier", array);
            }

            if (bracketDiamondReward != null)
            {
                DatabaseArray array = new DatabaseArray();
                for (int i = 0; i < bracketDiamondReward.Length; i++)
                {
                    array.Set(i, bracketDiamondReward[i]);
                }

                dbObj.Set("bracketDiamondReward", array);
            }

            if (bracketCashMultiplier != null)
            {
                DatabaseArray array = new DatabaseArray();
                for (int i = 0; i < bracketCashMultiplier.Length; i++)
                {
                    array.Set(i, bracketCashMultiplier[i]);
                }

                dbObj.Set("bracketCashMultiplier", array);
            }

            if (highScoreCashMultiplier != null)
            {
                DatabaseArray array = new DatabaseArray();
                for (int i = 0; i < highScoreCashMultiplier.Length; i++)
                {
                    array.Set(i, highScoreCashMultiplier[i]);
                }

                dbObj.Set("highScoreCashMultiplier", array);
            }

            dbObj.Set("maxDaysToComputeRewards", maxDaysToComputeRewards);
            dbObj.Set("freeDailyTickets", freeDailyTickets);
            dbObj.Set("ticketRegenTime", ticketRegenTime);
            // Only non-null version strings are written. A null value is omitted and comes back as
            // "" on the next Load.
            if (currentVersionId != null) dbObj.Set("currentVersionId", currentVersionId);
            dbObj.Set("adCooldownTime", adCooldownTime);
            if (androidVersionId != null) dbObj.Set("androidVersionId", androidVersionId);
            if (collectibleDailyDiamonds != null)
            {
                DatabaseArray array = new DatabaseArray();
                for (int i = 0; i < collectibleDailyDiamonds.Length; i++)
                {
                    array.Set(i, collectibleDailyDiamonds[i]);
                }

                dbObj.Set("collectibleDailyDiamonds", array);
            }

            if (collectibleLifeTimeCollectibleRequirementPerLevel != null)
            {
                DatabaseArray array = new DatabaseArray();
                for (int i = 0; i < collectibleLifeTimeCollectibleRequirementPerLevel.Length; i++)
                {
                    array.Set(i, collectibleLifeTimeCollectibleRequirementPerLevel[i]);
                }

                dbObj.Set("collectibleLifeTimeCollectibleRequirementPerLevel", array);
            }

            if (collectibleLifeTimeDiamondsForLevel != null)
            {
                DatabaseArray array = new DatabaseArray();
                for (int i = 0; i < collectibleLifeTimeDiamondsForLevel.Length; i++)
                {
                    array.Set(i, collectibleLifeTimeDiamondsForLevel[i]);
                }

                dbObj.Set("collectibleLifeTimeDiamondsForLevel", array);
            }

            // The game-limit values are written as they stand, including any -1 still in a field.
            dbObj.Set("startingCoins", startingCoins);
            dbObj.Set("maxGamesUserCanCreate", maxGamesUserCanCreate);
            dbObj.Set("dailyRewardsTimeoutSeconds", dailyRewardsTimeoutSeconds);
            dbObj.Set("matchMakingKeepAliveTime", matchMakingKeepAliveTime);
            dbObj.Set("friendsGameKeepAliveTime", friendsGameKeepAliveTime);
            dbObj.Set("gameOverListSize", gameOverListSize);
            dbObj.Set("gameOverLifeTimeInDays", gameOverLifeTimeInDays);
            dbObj.Set("maxConcurrentGames", maxConcurrentGames);
            dbObj.Set("maxGamesPerOpponent", maxGamesPerOpponent);
            dbObj.Set("totalTimeForThinkingInDays", totalTimeForThinkingInDays);
            // The last key written, which mirrors defaultItems being the last field Load reads.
            if (defaultItems != null)
            {
                DatabaseArray array = new DatabaseArray();
                for (int i = 0; i < defaultItems.Length; i++)
                {
                    array.Set(i, defaultItems[i]);
                }

                dbObj.Set("defaultItems", array);
            }
        }

        /// <summary>
        /// Writes every field in a fixed order that ReadFromBytes must mirror exactly. Nullable
        /// reference values are preceded by a one-byte bool flag. Arrays use a 16-bit length, with
        /// -1 standing for null, followed by the elements. Ints and floats take 4 bytes each,
        /// doubles take 8, and BinaryWriter writes them little-endian.
        /// </summary>
        protected override void WriteToBytes(BinaryWriter bw)
        {
            // The presence flag comes first, so a reader can tell an absent rules object from one
            // whose totals are all 0.
            bw.Write(collectibleRules != null);
            if (collectibleRules != null)
            {
                bw.Write(collectibleRules.totalMinimumGroupCount);
                bw.Write(collectibleRules.totalMaximumGroupCount);
                bw.Write(collectibleRules.maximumGroupCollectibleCount);
                // Lengths must fit in a short. An array of more than 32767 rules takes the else
                // branch and is written as -1, so it reads back as null, not truncated.
                if (collectibleRules.perTypeRules != null && collectibleRules.perTypeRules.Length <= 32767)
                {
                    // The count precedes the entries so ReadFromBytes knows how many entry records
                    // to read.
                    bw.Write((short)collectibleRules.perTypeRules.Length);
                    for (int i = 0; i < collectibleRules.perTypeRules.Length; i++)
                    {
                        // Each entry carries its own presence flag. A null entry is recorded as a
                        // single false byte with no payload, which keeps later entries aligned.
                        bw.Write(collectibleRules.perTypeRules[i] != null);
                        if (collectibleRules.perTypeRules[i] != null)
                        {
                            // The enum travels as a 4-byte int, followed by four more 4-byte ints.
                            // A present rule therefore takes 1 + 5 × 4 = 21 bytes before its two
                            // arrays.
                            bw.Write((int)collectibleRules.perTypeRules[i].type);
                            bw.Write(collectibleRules.perTypeRules[i].minimumGroupCount);
                            bw.Write(collectibleRules.perTypeRules[i].maximumGroupCount);
                            bw.Write(collectibleRules.perTypeRules[i].diamondValue);
                            bw.Write(collectibleRules.perTypeRules[i].singleCollectibleScore);
                            // A null array and an array longer than 32767 elements both write -1.
                            // A zero-length array writes 0 and reads back as empty, not null.
                            if (collectibleRules.perTypeRules[i].wholeSetScoreArray != null &&
                                collectibleRules.perTypeRules[i].wholeSetScoreArray.Length <= 32767)
                            {
                                bw.Write((short)collectibleRules.perTypeRules[i].wholeSetScoreArray.Length);
                                for (int j = 0; j < collectibleRules.perTypeRules[i].wholeSetScoreArray.Length; j++)
                                {
                                    bw.Write(collectibleRules.perTypeRules[i].wholeSetScoreArray[j]);
                                }
                            }
                            else
                            {
                                // Written even though no elements follow, because the reader
                                // always consumes a 16-bit count at this position.
                                bw.Write((short)(-1));
                            }

                            if (collectibleRules.perTypeRules[i].allInOneBonusArray != null &&
                                collectibleRules.perTypeRules[i].allInOneBonusArray.Length <= 32767)
                            {
                                bw.Write((short)collectibleRules.perTypeRules[i].allInOneBonusArray.Length);
                                for (int k = 0; k < collectibleRules.perTypeRules[i].allInOneBonusArray.Length; k++)
                                {
                                    bw.Write(collectibleRules.perTypeRules[i].allInOneBonusArray[k]);
                                }
                            }
                            else
                            {
                                bw.Write((short)(-1));
                            }
                        }
                    }
                }
                else
                {
                    // A null or oversized rules array is marked with -1, and no per-entry records
                    // follow.
                    bw.Write((short)(-1));
                }
            }

            // Each notification is encoded as one flag followed by five flag-and-string pairs.
            // Strings use BinaryWriter's length-prefixed encoding.
            bw.Write(genericRewardNotification != null);
            if (genericRewardNotification != null)
            {
                // The flag precedes each string because Write(string) cannot record a null. For
                // example, a null basicMessage costs one false byte, and "Hi" costs a true byte
                // plus the string's length prefix and bytes.
                bw.Write(genericRewardNotification.basicMessage != null);
                if (genericRewardNotification.basicMessage != null) bw.Write(genericRewardNotification.basicMessage);
                bw.Write(genericRewardNotification.richTitle != null);
                if (genericRewardNotification.richTitle != null) bw.Write(genericRewardNotification.richTitle);
                bw.Write(genericRewardNotification.richMessage != null);
                if (genericRewardNotification.richMessage != null) bw.Write(genericRewardNotification.richMessage);
                bw.Write(genericRewardNotification.richContentType != null);
                if (genericRewardNotification.richContentType != null)
                    bw.Write(genericRewardNotification.richContentType);
                bw.Write(genericRewardNotification.richIcon != null);
                if (genericRewardNotification.richIcon != null) bw.Write(genericRewardNotification.richIcon);
            }

            // Written immediately after genericRewardNotification, ahead of all scalars,
            // regardless of where the field is declared.
            bw.Write(topScoreRewardNotification != null);
            if (topScoreRewardNotification != null)
            {
                bw.Write(topScoreRewardNotification.basicMessage != null);
                if (topScoreRewardNotification.basicMessage != null)
                    bw.Write(topScoreRewardNotification.basicMessage);
                bw.Write(topScoreRewardNotification.richTitle != null);
                if (topScoreRewardNotification.richTitle != null) bw.Write(topScoreRewardNotification.richTitle);
                bw.Write(topScoreRewardNotification.richMessage != null);
                if (topScoreRewardNotification.richMessage != null)
                    bw.Write(topScoreRewardNotification.richMessage);
                bw.Write(topScoreRewardNotification.richContentType != null);
                if (topScoreRewardNotification.richContentType != null)
                    bw.Write(topScoreRewardNotification.richContentType);
                bw.Write(topScoreRewardNotification.richIcon != null);
                if (topScoreRewardNotification.richIcon != null) bw.Write(topScoreRewardNotification.richIcon);
            }

            // Six 4-byte ints written in a fixed sequence. Swapping two of these writes without
            // swapping the matching reads would silently exchange their values.
            bw.Write(initialNativeStatValue);
            bw.Write(initialTrickSlotCount);
            bw.Write(maxTrickSlotCount);
            bw.Write(initialBuffSlotCount);
            bw.Write(maxBuffSlotCount);
            bw.Write(statPointsPerLevel);
            // For example, {100, 250, 450} is written as the short 3 followed by three ints, 2 +
            // 12 = 14 bytes. Null is written as the two bytes of -1 alone.
            if (experienceToLevel != null && experienceToLevel.Length <= 32767)
            {
                bw.Write((short)experienceToLevel.Length);
                for (int k = 0; k < experienceToLevel.Length; k++)
                {
                    bw.Write(experienceToLevel[k]);
                }
            }
            else
            {
                bw.Write((short)(-1));
            }

            if (baseExperience != null && baseExperience.Length <= 32767)
            {
                bw.Write((short)baseExperience.Length);
                for (int l = 0; l < baseExperience.Length; l++)
                {
                    bw.Write(baseExperience[l]);
                }
            }
            else
            {
                bw.Write((short)(-1));
            }

            if (baseCash != null && baseCash.Length <= 32767)
            {
                bw.Write((short)baseCash.Length);
                for (int m = 0; m < baseCash.Length; m++)
                {
                    bw.Write(baseCash[m]);
                }
            }
            else
            {
                bw.Write((short)(-1));
            }

            bw.Write(maxTricksPerRun);
            // Written as a 4-byte single between maxTricksPerRun and the trick-slot array.
            // ReadFromBytes uses ReadSingle at the same position.
            bw.Write(trickMultiplier);
            if (trickSlotUnlockLevels != null && trickSlotUnlockLevels.Length <= 32767)
            {
                bw.Write((short)trickSlotUnlockLevels.Length);
                for (int n = 0; n < trickSlotUnlockLevels.Length; n++)
                {
                    bw.Write(trickSlotUnlockLevels[n]);
                }
            }
            else
            {
                bw.Write((short)(-1));
            }

            if (buffSlotUnlockLevels != null && buffSlotUnlockLevels.Length <= 32767)
            {
                bw.Write((short)buffSlotUnlockLevels.Length);
                for (int i = 0; i < buffSlotUnlockLevels.Length; i++)
                {
                    bw.Write(buffSlotUnlockLevels[i]);
                }
            }
            else
            {
                bw.Write((short)(-1));
            }

            // A float, like trickMultiplier, written just before the proDiamonds array.
            bw.Write(collectibleMultiplier);
            if (proDiamonds != null && proDiamonds.Length <= 32767)
            {
                bw.Write((short)proDiamonds.Length);
                for (int i = 0; i < proDiamonds.Length; i++)
                {
                    bw.Write(proDiamonds[i]);
                }
            }
            else
            {
                bw.Write((short)(-1));
            }

            // The four Elo values are written as 8-byte doubles, 32 bytes together, followed by
            // three 4-byte ints and two more doubles.
            bw.Write(startingElo);
            bw.Write(minimumElo);
            bw.Write(maximumElo);
            bw.Write(eloSortVariance);
            bw.Write(competitorsPerBracket);
            bw.Write(friendLimit);
            bw.Write(maxFriendsPerBracket);
            bw.Write(maxCompetitorEloDifference);
            bw.Write(maxFriendEloDifference);
            // Float arrays use the same 16-bit length header, but each element takes 4 bytes as a
            // single.
            if (defaultLeagueBoundaries != null && defaultLeagueBoundaries.Length <= 32767)
            {
                bw.Write((short)defaultLeagueBoundaries.Length);
                for (int i = 0; i < defaultLeagueBoundaries.Length; i++)
                {
                    bw.Write(defaultLeagueBoundaries[i]);
                }
            }
            else
            {
                bw.Write((short)(-1));
            }

            if (bracketRankingBaseCash != null && bracketRankingBaseCash.Length <= 32767)
            {
                bw.Write((short)bracketRankingBaseCash.Length);
                for (int i = 0; i < bracketRankingBaseCash.Length; i++)
                {
                    bw.Write(bracketRankingBaseCash[i]);
                }
            }
            else
            {
                bw.Write((short)(-1));
            }

            if (leagueCashMultiplier != null && leagueCashMultiplier.Length <= 32767)
            {
                bw.Write((short)leagueCashMultiplier.Length);
                for (int i = 0; i < leagueCashMultiplier.Length; i++)
                {
                    bw.Write(leagueCashMultiplier[i]);
                }
            }
            else
            {
                bw.Write((short)(-1));
            }

            if (bracketDiamondReward != null && bracketDiamondReward.Length <= 32767)
            {
                bw.Write((short)bracketDiamondReward.Length);
                for (int i = 0; i < bracketDiamondReward.Length; i++)
                {
                    bw.Write(bracketDiamondReward[i]);
                }
            }
            else
            {
                bw.Write((short)(-1));
            }

            if (bracketCashMultiplier != null && bracketCashMultiplier.Length <= 32767)
            {
                bw.Write((short)bracketCashMultiplier.Length);
                for (int i = 0; i < bracketCashMultiplier.Length; i++)
                {
                    bw.Write(bracketCashMultiplier[i]);
                }
            }
            else
            {
                bw.Write((short)(-1));
            }

            if (highScoreCashMultiplier != null && highScoreCashMultiplier.Length <= 32767)
            {
                bw.Write((short)highScoreCashMultiplier.Length);
                for (int i = 0; i < highScoreCashMultiplier.Length; i++)
                {
                    bw.Write(highScoreCashMultiplier[i]);
                }
            }
            else
            {
                bw.Write((short)(-1));
            }

            bw.Write(maxDaysToComputeRewards);
            bw.Write(freeDailyTickets);
            bw.Write(ticketRegenTime);
            // The version strings use the same flag-then-string encoding as the notification
            // parts, so null survives the binary round trip here, unlike the database path.
            bw.Write(currentVersionId != null);
            if (currentVersionId != null) bw.Write(currentVersionId);
            bw.Write(adCooldownTime);
            bw.Write(androidVersionId != null);
            if (androidVersionId != null) bw.Write(androidVersionId);
            // The three collectible arrays follow adCooldownTime and androidVersionId in this
            // order, which ReadFromBytes repeats.
            if (collectibleDailyDiamonds != null && collectibleDailyDiamonds.Length <= 32767)
            {
                bw.Write((short)collectibleDailyDiamonds.Length);
                for (int i = 0; i < collectibleDailyDiamonds.Length; i++)
                {
                    bw.Write(collectibleDailyDiamonds[i]);
                }
            }
            else
            {
                bw.Write((short)(-1));
            }

            if (collectibleLifeTimeCollectibleRequirementPerLevel != null &&
                collectibleLifeTimeCollectibleRequirementPerLevel.Length <= 32767)
            {
                bw.Write((short)collectibleLifeTimeCollectibleRequirementPerLevel.Length);
                for (int i = 0; i < collectibleLifeTimeCollectibleRequirementPerLevel.Length; i++)
                {
                    bw.Write(collectibleLifeTimeCollectibleRequirementPerLevel[i]);
                }
            }
            else
            {
                bw.Write((short)(-1));
            }

            if (collectibleLifeTimeDiamondsForLevel != null && collectibleLifeTimeDiamondsForLevel.Length <= 32767)
            {
                bw.Write((short)collectibleLifeTimeDiamondsForLevel.Length);
                for (int i = 0; i < collectibleLifeTimeDiamondsForLevel.Length; i++)
                {
                    bw.Write(collectibleLifeTimeDiamondsForLevel[i]);
                }
            }
            else
            {
                bw.Write((short)(-1));
            }

            // Nine ints followed by one float, written in the same sequence ReadFromBytes reads
            // them.
            bw.Write(startingCoins);
            bw.Write(maxGamesUserCanCreate);
            bw.Write(dailyRewardsTimeoutSeconds);
            bw.Write(matchMakingKeepAliveTime);
            bw.Write(friendsGameKeepAliveTime);
            bw.Write(gameOverListSize);
            bw.Write(gameOverLifeTimeInDays);
            bw.Write(maxConcurrentGames);
            bw.Write(maxGamesPerOpponent);
            bw.Write(totalTimeForThinkingInDays);
            // The last value in the stream. Anything appended after it must also be appended at
            // the end of ReadFromBytes.
            if (defaultItems != null && defaultItems.Length <= 32767)
            {
                bw.Write((short)defaultItems.Length);
                for (int i = 0; i < defaultItems.Length; i++)
                {
                    bw.Write(defaultItems[i]);
                }
            }
            else
            {
                bw.Write((short)(-1));
            }
        }

        /// <summary>
        /// Reads fields in the exact order WriteToBytes wrote them, replacing every field. A stream
        /// from a different layout would misalign every later value, because nothing in the stream
        /// marks field boundaries. Running past the end of the stream is left to BinaryReader.
        /// </summary>
        protected override void ReadFromBytes(BinaryReader br)
        {
            // This flag decides whether a rules record follows. If it is false, reading moves
            // straight on to the notification flags.
            if (br.ReadBoolean())
            {
                collectibleRules = new CollectibleScoringAndGenerationRules();
                collectibleRules.totalMinimumGroupCount = br.ReadInt32();
                collectibleRules.totalMaximumGroupCount = br.ReadInt32();
                collectibleRules.maximumGroupCollectibleCount = br.ReadInt32();
                // A negative count, which is only ever written as -1, means the per-type array was
                // null. Zero produces an empty array.
                short ruleCount = br.ReadInt16();
                if (ruleCount >= 0)
                {
                    // The array is sized from the stored count, at most 32767, before any entries
                    // are read. Each slot is then filled or left null according to its flag.
                    collectibleRules.perTypeRules = new PerTypeCollectibleRules[ruleCount];
                    for (int i = 0; i < ruleCount; i++)
                    {
                        // A false flag means no rule payload follows for this slot, so the loop
                        // moves on after reading a single byte.
                        if (br.ReadBoolean())
                        {
                            collectibleRules.perTypeRules[i] = new PerTypeCollectibleRules();
                            // The int is cast straight back to CollectibleType, just as Load does,
                            // with no check against defined members.
                            collectibleRules.perTypeRules[i].type = (CollectibleType)br.ReadInt32();
                            collectibleRules.perTypeRules[i].minimumGroupCount = br.ReadInt32();
                            collectibleRules.perTypeRules[i].maximumGroupCount = br.ReadInt32();
                            collectibleRules.perTypeRules[i].diamondValue = br.ReadInt32();
                            collectibleRules.perTypeRules[i].singleCollectibleScore = br.ReadInt32();
                            // The score and bonus counts are read in the same order they were
                            // written: whole-set scores first, then the all-in-one bonus.
                            short scoreCount = br.ReadInt16();
                            if (scoreCount >= 0)
                            {
                                collectibleRules.perTypeRules[i].wholeSetScoreArray = new int[scoreCount];
                                for (int j = 0; j < scoreCount; j++)
                                {
                                    collectibleRules.perTypeRules[i].wholeSetScoreArray[j] = br.ReadInt32();
                                }
                            }
                            else
                            {
                                collectibleRules.perTypeRules[i].wholeSetScoreArray = null;
                            }

                            short bonusCount = br.ReadInt16();
                            if (bonusCount >= 0)
                            {
                                collectibleRules.perTypeRules[i].allInOneBonusArray = new int[bonusCount];
                                for (int j = 0; j < bonusCount; j++)
                                {
                                    collectibleRules.perTypeRules[i].allInOneBonusArray[j] = br.ReadInt32();
                                }
                            }
                            else
                            {
                                collectibleRules.perTypeRules[i].allInOneBonusArray = null;
                            }
                        }
                        else
                        {
                            collectibleRules.perTypeRules[i] = null;
                        }
                    }
                }
                else
                {
                    collectibleRules.perTypeRules = null;
                }
            }
            else
            {
                collectibleRules = null;
            }

            // Each notification is restored part by part. A false flag for a part sets that part
            // to null instead of reading a string.
            if (br.ReadBoolean())
            {
                genericRewardNotification = new PushNotification();
                // Each part's flag must be read even when the string is absent. Skipping a flag
                // would shift every following read by one byte.
                if (br.ReadBoolean()) genericRewardNotification.basicMessage = br.ReadString();
                else genericRewardNotification.basicMessage = null;
                if (br.ReadBoolean()) genericRewardNotification.richTitle = br.ReadString();
                else genericRewardNotification.richTitle = null;
                if (br.ReadBoolean()) genericRewardNotification.richMessage = br.ReadString();
                else genericRewardNotification.richMessage = null;
                if (br.ReadBoolean()) genericRewardNotification.richContentType = br.ReadString();
                else genericRewardNotification.richContentType = null;
                if (br.ReadBoolean()) genericRewardNotification.richIcon = br.ReadString();
                else genericRewardNotification.richIcon = null;
            }
            else
            {
                genericRewardNotification = null;
            }

            // topScoreRewardNotification is read here, right after genericRewardNotification,
            // matching the writer's order and not the declaration order.
            if (br.ReadBoolean())
            {
                topScoreRewardNotification = new PushNotification();
                if (br.ReadBoolean()) topScoreRewardNotification.basicMessage = br.ReadString();
                else topScoreRewardNotification.basicMessage = null;
                if (br.ReadBoolean()) topScoreRewardNotification.richTitle = br.ReadString();
                else topScoreRewardNotification.richTitle = null;
                if (br.ReadBoolean()) topScoreRewardNotification.richMessage = br.ReadString();
                else topScoreRewardNotification.richMessage = null;
                if (br.ReadBoolean()) topScoreRewardNotification.richContentType = br.ReadString();
                else topScoreRewardNotification.richContentType = null;
                if (br.ReadBoolean()) topScoreRewardNotification.richIcon = br.ReadString();
                else topScoreRewardNotification.richIcon = null;
            }
            else
            {
                topScoreRewardNotification = null;
            }

            // Read back into the same six fields in the same sequence the writer used.
            initialNativeStatValue = br.ReadInt32();
            initialTrickSlotCount = br.ReadInt32();
            maxTrickSlotCount = br.ReadInt32();
            initialBuffSlotCount = br.ReadInt32();
            maxBuffSlotCount = br.ReadInt32();
            statPointsPerLevel = br.ReadInt32();
            // Each array read follows the same pattern: a 16-bit count, null for a negative value,
            // otherwise that many elements. For example, a count of 3 consumes the next 12 bytes
            // as three ints.
            short experienceToLevelCount = br.ReadInt16();
            if (experienceToLevelCount >= 0)
            {
                experienceToLevel = new int[experienceToLevelCount];
                for (int k = 0; k < experienceToLevelCount; k++)
                {
                    experienceToLevel[k] = br.ReadInt32();
                }
            }
            else
            {
                experienceToLevel = null;
            }

            short baseExperienceCount = br.ReadInt16();
            if (baseExperienceCount >= 0)
            {
                baseExperience = new int[baseExperienceCount];
                for (int k = 0; k < baseExperienceCount; k++)
                {
                    baseExperience[k] = br.ReadInt32();
                }
            }
            else
            {
                baseExperience = null;
            }

            short baseCashCount = br.ReadInt16();
            if (baseCashCount >= 0)
            {
                baseCash = new int[baseCashCount];
                for (int k = 0; k < baseCashCount; k++)
                {
                    baseCash[k] = br.ReadInt32();
                }
            }
            else
            {
                baseCash = null;
            }

            maxTricksPerRun = br.ReadInt32();
            // ReadSingle matches the writer's 4-byte float. Reading an int here would give a
            // reinterpreted bit pattern, not the multiplier.
            trickMultiplier = br.ReadSingle();
            short trickSlotCount = br.ReadInt16();
            if (trickSlotCount >= 0)
            {
                trickSlotUnlockLevels = new int[trickSlotCount];
                for (int k = 0; k < trickSlotCount; k++)
                {
                    trickSlotUnlockLevels[k] = br.ReadInt32();
                }
            }
            else
            {
                trickSlotUnlockLevels = null;
            }

            short buffSlotCount = br.ReadInt16();
            if (buffSlotCount >= 0)
            {
                buffSlotUnlockLevels = new int[buffSlotCount];
                for (int k = 0; k < buffSlotCount; k++)
                {
                    buffSlotUnlockLevels[k] = br.ReadInt32();
                }
            }
            else
            {
                buffSlotUnlockLevels = null;
            }

            collectibleMultiplier = br.ReadSingle();
            short proDiamondsCount = br.ReadInt16();
            if (proDiamondsCount >= 0)
            {
                proDiamonds = new int[proDiamondsCount];
                for (int k = 0; k < proDiamondsCount; k++)
                {
                    proDiamonds[k] = br.ReadInt32();
                }
            }
            else
            {
                proDiamonds = null;
            }

            // Four doubles, then three ints, then two doubles, matching the writer's mix of widths
            // exactly.
            startingElo = br.ReadDouble();
            minimumElo = br.ReadDouble();
            maximumElo = br.ReadDouble();
            eloSortVariance = br.ReadDouble();
            competitorsPerBracket = br.ReadInt32();
            friendLimit = br.ReadInt32();
            maxFriendsPerBracket = br.ReadInt32();
            maxCompetitorEloDifference = br.ReadDouble();
            maxFriendEloDifference = br.ReadDouble();
            // Float arrays are read with ReadSingle per element, which keeps their 4-byte width.
            short leagueBoundaryCount = br.ReadInt16();
            if (leagueBoundaryCount >= 0)
            {
                defaultLeagueBoundaries = new float[leagueBoundaryCount];
                for (int k = 0; k < leagueBoundaryCount; k++)
                {
                    defaultLeagueBoundaries[k] = br.ReadSingle();
                }
            }
            else
            {
                defaultLeagueBoundaries = null;
            }

            short bracketRankingCount = br.ReadInt16();
            if (bracketRankingCount >= 0)
            {
                bracketRankingBaseCash = new int[bracketRankingCount];
                for (int k = 0; k < bracketRankingCount; k++)
                {
                    bracketRankingBaseCash[k] = br.ReadInt32();
                }
            }
            else
            {
                bracketRankingBaseCash = null;
            }

            short leagueCashCount = br.ReadInt16();
            if (leagueCashCount >= 0)
            {
                leagueCashMultiplier = new float[leagueCashCount];
                for (int k = 0; k < leagueCashCount; k++)
                {
                    leagueCashMultiplier[k] = br.ReadSingle();
                }
            }
            else
            {
                leagueCashMultiplier = null;
            }

            short bracketDiamondCount = br.ReadInt16();
            if (bracketDiamondCount >= 0)
            {
                bracketDiamondReward = new int[bracketDiamondCount];
                for (int k = 0; k < bracketDiamondCount; k++)
                {
                    bracketDiamondReward[k] = br.ReadInt32();
                }
            }
            else
            {
                bracketDiamondReward = null;
            }

            short bracketCashCount = br.ReadInt16();
            if (bracketCashCount >= 0)
            {
                bracketCashMultiplier = new float[bracketCashCount];
                for (int k = 0; k < bracketCashCount; k++)
                {
                    bracketCashMultiplier[k] = br.ReadSingle();
                }
            }
            else
            {
                bracketCashMultiplier = null;
            }

            short highScoreCashCount = br.ReadInt16();
            if (highScoreCashCount >= 0)
            {
                highScoreCashMultiplier = new float[highScoreCashCount];
                for (int k = 0; k < highScoreCashCount; k++)
                {
                    highScoreCashMultiplier[k] = br.ReadSingle();
                }
            }
            else
            {
                highScoreCashMultiplier = null;
            }

            maxDaysToComputeRewards = br.ReadInt32();
            freeDailyTickets = br.ReadInt32();
            ticketRegenTime = br.ReadInt32();
            // A flag decides whether a string follows. A false flag restores null, which the
            // database path would have turned into "".
            if (br.ReadBoolean()) currentVersionId = br.ReadString();
            else currentVersionId = null;
            adCooldownTime = br.ReadInt32();
            if (br.ReadBoolean()) androidVersionId = br.ReadString();
            else androidVersionId = null;
            // The three collectible arrays are read in the writer's order: daily diamonds, then
            // per-level requirements, then diamonds per level.
            short dailyDiamondsCount = br.ReadInt16();
            if (dailyDiamondsCount >= 0)
            {
                collectibleDailyDiamonds = new int[dailyDiamondsCount];
                for (int k = 0; k < dailyDiamondsCount; k++)
                {
                    collectibleDailyDiamonds[k] = br.ReadInt32();
                }
            }
            else
            {
                collectibleDailyDiamonds = null;
            }

            short requirementCount = br.ReadInt16();
            if (requirementCount >= 0)
            {
                collectibleLifeTimeCollectibleRequirementPerLevel = new int[requirementCount];
                for (int k = 0; k < requirementCount; k++)
                {
                    collectibleLifeTimeCollectibleRequirementPerLevel[k] = br.ReadInt32();
                }
            }
            else
            {
                collectibleLifeTimeCollectibleRequirementPerLevel = null;
            }

            short lifeTimeDiamondsCount = br.ReadInt16();
            if (lifeTimeDiamondsCount >= 0)
            {
                collectibleLifeTimeDiamondsForLevel = new int[lifeTimeDiamondsCount];
                for (int k = 0; k < lifeTimeDiamondsCount; k++)
                {
                    collectibleLifeTimeDiamondsForLevel[k] = br.ReadInt32();
                }
            }
            else
            {
                collectibleLifeTimeDiamondsForLevel = null;
            }

            // Nine ints and then one single, which must stay in step with the writer's closing
            // block.
            startingCoins = br.ReadInt32();
            maxGamesUserCanCreate = br.ReadInt32();
            dailyRewardsTimeoutSeconds = br.ReadInt32();
            matchMakingKeepAliveTime = br.ReadInt32();
            friendsGameKeepAliveTime = br.ReadInt32();
            gameOverListSize = br.ReadInt32();
            gameOverLifeTimeInDays = br.ReadInt32();
            maxConcurrentGames = br.ReadInt32();
            maxGamesPerOpponent = br.ReadInt32();
            totalTimeForThinkingInDays = br.ReadSingle();
            // The final count in the stream. After defaultItems is read, the reader sits at the
            // end of this object's data.
            short defaultItemsCount = br.ReadInt16();
            if (defaultItemsCount >= 0)
            {
                defaultItems = new int[defaultItemsCount];
                for (int k = 0; k < defaultItemsCount; k++)
                {
                    defaultItems[k] = br.ReadInt32();
                }
            }
            else
            {
                defaultItems = null;
            }
        }
    }
}
