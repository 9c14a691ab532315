/*
 * Grades a finished level by turning a time value and a level number into a letter rank. The
 * single method keeps no state, so its result depends only on its two arguments, and any instance
 * gives the same answer. Each of the twenty levels has two thresholds: a time below the first
 * earns "A", a time below the second earns "B", and anything else earns "C". A level number
 * outside 1 to 20 matches no branch and yields an empty string.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace SimpleGame
{
    /// <summary>
    /// Has no fields or constructor logic, so a fresh instance can be created just to call
    /// checkscore.
    /// </summary>
    public class level
    {
        
        /// <summary>
        /// Picks the branch whose number equals level and compares time against that branch's two
        /// limits with strict less-than tests. A time equal to a limit falls into the worse band.
        /// Negative times pass every first test and rank "A".
        /// </summary>
        public string checkscore(int time, int level)
        {
             // Starts empty so that a level with no matching branch returns "" rather than a
             // letter. Callers that show or compare the rank must allow for that empty result.
             string ScoreRank = "";
            // Level 1
            if (level == 1)
            {
                // The first limit is exclusive. For example, at level 1 a time of 6 gives "A" but
                // a time of 7 does not.
                if (time < 7)
                {
                    ScoreRank = "A";
                }
                else
                {
                    // Reached only when time is at least the first limit, so this test checks only
                    // the upper edge of the "B" band. At level 1, times 7 to 14 give "B".
                    if (time < 15)
                    {
                        ScoreRank = "B";
                    }
                    else
                    {
                        // Level 1 times of 15 or more land here.
                        ScoreRank = "C";
                    }
                }

            }
            // Level 2
            else if (level == 2)
            {
                // Level 2 uses limits 8 and 16, each one higher than level 1, so a time of 7 is
                // "A" here and "A" on level 1 too, while 15 is "B" here but "C" on level 1.
                if (time < 8)
                {
                    ScoreRank = "A";
                }
                else
                {
                    if (time < 16)
                    {
                        ScoreRank = "B";
                    }
                    else
                    {
                        ScoreRank = "C";
                    }
                }

            }
            
            // Level 3
            else if (level == 3)
            {
                // Level 3 has the tightest limits in the table, 5 and 10. A time of 5 fails this
                // test and then passes the next one, giving "B".
                if (time < 5)
                {
                    ScoreRank = "A";
                }
                else
                {
                    if (time < 10)
                    {
                        ScoreRank = "B";
                    }
                    else
                    {
                        ScoreRank = "C";
                    }
                }
            }
            // Level 4
            else if (level == 4)
            {
                // Level 4 has a narrow "B" band of only four values, times 8 to 11.
                if (time < 8)
                {
                    ScoreRank = "A";
                }
                else
                {
                    if (time < 12)
                    {
                        ScoreRank = "B";
                    }
                    else
                    {
                        ScoreRank = "C";
                    }
                }
            }
                // Level 5
            else if (level == 5)
            {
                // Level 5 allows up to 12 for "A" and up to 19 for "B".
                if (time < 13)
                {
                    ScoreRank = "A";
                }
                else
                {
                    if (time < 20)
                    {
                        ScoreRank = "B";
                    }
                    else
                    {
                        ScoreRank = "C";
                    }
                }
            }
                   // Level 6
            else if (level == 6)
            {
                if (time < 10)
                {
                    ScoreRank = "A";
                }
                else
                {
                    if (time < 18)
                    {
                        ScoreRank = "B";
                    }
                    else
                    {
                        ScoreRank = "C";
                    }
                }
            }
                // Level 7
            else if (level == 7)
            {
                // Level 7 limits are 11 and 19, each one above level 6's 10 and 18.
                if (time < 11)
                {
                    ScoreRank = "A";
                }
                else
                {
                    if (time < 19)
                    {
                        ScoreRank = "B";
                    }
                    else
                    {
                        ScoreRank = "C";
                    }
                }
            }
                // Level 8
            else if (level == 8)
            {
                // Level 8 limits are 18 and 25, so a time of 24 still ranks "B" and 25 ranks "C".
                if (time < 18)
                {
                    ScoreRank = "A";
                }
                else
                {
                    if (time < 25)
                    {
                        ScoreRank = "B";
                    }
                    else
                    {
                        ScoreRank = "C";
                    }
                }
            }
            // Level 9
            else if (level == 9)
            {
                if (time < 15)
                {
                    ScoreRank = "A";
                }
                else
                {
                    if (time < 25)
                    {
                        ScoreRank = "B";
                    }
                    else
                    {
                        ScoreRank = "C";
                    }
                }
            }
            // Level 10
            else if (level == 10)
            {
                // Level 10 has the widest "A" limit apart from levels 19 and 20. A time of 44
                // gives "A", 45 gives "B", and 60 gives "C".
                if (time < 45)
                {
                    ScoreRank = "A";
                }
                else
                {
                    if (time < 60)
                    {
                        ScoreRank = "B";
                    }
                    else
                    {
                        ScoreRank = "C";
                    }
                }
            }
            // Level 11
            else if (level == 11)
            {
                // Level 11 has an unusually wide "B" band of 24 to 69, so many times that would be
                // "C" elsewhere still rank "B" here.
                if (time < 24)
                {
                    ScoreRank = "A";
                }
                else
                {
                    if (time < 70)
                    {
                        ScoreRank = "B";
                    }
                    else
                    {
                        ScoreRank = "C";
                    }
                }
            }
            // Level 12
            else if (level == 12)
            {
                // Level 12 repeats level 1's limits of 7 and 15. Changing one of these levels does
                // not change the other.
                if (time < 7)
                {
                    ScoreRank = "A";
                }
                else
                {
                    if (time < 15)
                    {
                        ScoreRank = "B";
                    }
                    else
                    {
                        ScoreRank = "C";
                    }
                }
            }
            // Level 13
            else if (level == 13)
            {
                if (time < 12)
                {
                    ScoreRank = "A";
                }
                else
                {
                    if (time < 20)
                    {
                        ScoreRank = "B";
                    }
                    else
                    {
                        ScoreRank = "C";
                    }
                }

            }
            // Level 14
            else if (level == 14)
            {
                // Levels 14 and 15 share the limits 21 and 30, but each branch holds its own copy.
                if (time < 21)
                {
                    ScoreRank = "A";
                }
                else
                {
                    if (time < 30)
                    {
                        ScoreRank = "B";
                    }
                    else
                    {
                        ScoreRank = "C";
                    }
                }
            }
            // Level 15
            else if (level == 15)
            {
                // Level 15 uses the same values as level 14. Any edit meant to keep the two levels
                // matched must be made in both places.
                if (time < 21)
                {
                    ScoreRank = "A";
                }
                else
                {
                    if (time < 30)
                    {
                        ScoreRank = "B";
                    }
                    else
                    {
                        ScoreRank = "C";
                    }
                }

            }
            // Level 16
            else if (level == 16)
            {
                // Level 16 again uses 7 and 15, the same limits as levels 1 and 12.
                if (time < 7)
                {
                    ScoreRank = "A";
                }
                else
                {
                    if (time < 15)
                    {
                        ScoreRank = "B";
                    }
                    else
                    {
                        ScoreRank = "C";
                    }
                }
            }
            // Level 17
            else if (level == 17)
            {
                if (time < 25)
                {
                    ScoreRank = "A";
                }
                else
                {
                    if (time < 40)
                    {
                        ScoreRank = "B";
                    }
                    else
                    {
                        ScoreRank = "C";
                    }
                }
            }
            //Level 18
            else if (level == 18)
            {
                // Level 18 matches level 9's limits of 15 and 25.
                if (time < 15)
                {
                    ScoreRank = "A";
                }
                else
                {
                    if (time < 25)
                    {
                        ScoreRank = "B";
                    }
                    else
                    {
                        ScoreRank = "C";
                    }
                }

            }
            // Level 19
            else if (level == 19)
            {
                // Level 19 has the loosest limits, 60 and 120. A time of 119 still ranks "B".
                if (time < 60)
                {
                    ScoreRank = "A";
                }
                else
                {
                    if (time < 120)
                    {
                        ScoreRank = "B";
                    }
                    else
                    {
                        ScoreRank = "C";
                    }
                }
            }
            //Level 20
            else if (level == 20)
            {
                // Level 20 is the last level handled, and it shares level 19's limits. Level 21 or
                // higher falls past this branch and keeps the empty rank.
                if (time < 60)
                {
                    ScoreRank = "A";
                }
                else
                {
                    if (time < 120)
                    {
                        ScoreRank = "B";
                    }
                    else
                    {
                        ScoreRank = "C";
                    }
                }
            }

            // Returns "A", "B" or "C" for levels 1 to 20, and the initial empty string for any
            // other level number.
            return ScoreRank; 
        }
            
    }
}
