/*
 * Represents one playing card as a suit index (0 to 3, using the static constants) and an integer
 * rank, and scores it in high card points.
 */
namespace BridgeBidder
{
    public class Card
    {
        //Suits
        public static int SPADES = 0;
        public static int HEARTS = 1;
        public static int DIAMONDS = 2;
        public static int CLUBS = 3;

        public int suit;
        public int val;

        public Card(){}
        public Card(int suit, int val)
        {
            this.suit = suit;
            this.val = val;
        }
        /// <summary>
        /// Ranks run up to 14 for the ace, so ace, king, queen and jack score 4, 3, 2 and 1; any
        /// other rank scores 0, so a ten returns 0.
        /// </summary>
        public int getPoints()
        {
            if (val == 14) // Ace
                return 4;
            if (val == 13)//King
                return 3;
            if (val == 12)//Queen
                return 2;
            if (val == 11)//Jack
                return 1;
            return 0;
            
        }
        /// <summary>
        /// Two cards match when both suit and rank are equal; this lowercase method is separate
        /// from object.Equals.
        /// </summary>
        public bool equals(Card c)
        {
            if (suit != c.suit) 
                return false;
            if (val != c.val)
                return false;
            return true;
        }
    }
}
