/*
 * Describes a hand's shape as four suit lengths, longest first, and for each length which suit it
 * belongs to. It formats the shape as text and tests it against three balanced patterns. A hand's
 * 13 cards make lengths such as 5-3-3-2.
 */
using System;

namespace BridgeBidder
{
    public class Distribution
    {
        public int[] suits = new int[4];
        public int[] numCardsInSuit = new int[4];
        /// <summary>
        /// Counts the suits placed so far; only the Hand constructor uses it.
        /// </summary>
        private int numSuitsFound = 0;

        public Distribution(){}
        /// <summary>
        /// Stores lengths in the order given and leaves suits at zero; matching in equals only
        /// works when the lengths are listed longest first.
        /// </summary>
        public Distribution(int s1, int s2, int s3, int s4)
        {
            numCardsInSuit[0] = s1;
            numCardsInSuit[1] = s2;
            numCardsInSuit[2] = s3;
            numCardsInSuit[3] = s4;
        }
        public Distribution(Hand hand)
        {
            //Go from 13 to 0
            for (int i = 13; i >= 0; i--)
            {
                //Check which suit has i numCardsInSuit[j]
                for (int j = 0; j < 4; j++)
                {
                    //If it has i...
                    if (hand.getNumCardsOfSuit(j) == i)
                    {
                        suits[numSuitsFound] = j;
                        numCardsInSuit[numSuitsFound] = i;
                        numSuitsFound += 1;
                        //If we've found all 4 suits, we're done
                        if (numSuitsFound == 4)
                            return;
                    }
                }
            }
            //This shouldn't happen, but in case it does
            throw new Exception("Error creating distribution");
        }
        /// <summary>
        /// Joins the lengths with dashes, for example "4-4-3-2".
        /// </summary>
        public string toString()
        {
            string s = "";
            for (int i = 0; i < 4; i++)
            {
                s += numCardsInSuit[i];
                if (i < 3)
                    s += "-";
            }
            return s;
        }
        public bool equals(Distribution d)
        {
            for (int i = 0; i < 4; i++)
            {
                if (d.numCardsInSuit[i] != numCardsInSuit[i])
                    return false;
            }
            return true;
        }
        /// <summary>
        /// The comparison is position by position, so a hand whose lengths are sorted as 5-3-3-2 is
        /// balanced, while the same lengths in another order are not.
        /// </summary>
        public bool isBalanced()
        {
            return equals(new Distribution(4, 3, 3, 3)) || 
                equals(new Distribution(4, 4, 3, 2)) || 
                equals(new Distribution(5, 3, 3, 2));
        }
    }
}
