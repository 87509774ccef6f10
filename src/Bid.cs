namespace BridgeBidder
{
    /// <summary>
    /// One call in an auction: a level (val) and a denomination, or a pass, with the Rule that gave
    /// it where there is one.
    /// </summary>
    public class Bid
    {
        //Suits, the same numbers as in Card, then no trump and pass
        public static int SPADES = Card.SPADES;
        public static int HEARTS = Card.HEARTS;
        public static int DIAMONDS = Card.DIAMONDS;
        public static int CLUBS = Card.CLUBS;
        public static int NOTRUMP = 4;
        public static int PASS = 5;

        public int suit;
        public int val;
        public Rule rule;

        public Bid(){}
        public Bid(int suit)
        {
            this.suit = suit;
        }
        public Bid(int suit, Rule rule)
        {
            this.suit = suit;
            this.rule = rule;
        }
        public Bid(int suit, int val)
        {
            this.suit = suit;
            this.val = val;
        }
        public Bid(int suit, int val, Rule rule)
        {
            this.suit = suit;
            this.val = val;
            this.rule = rule;
        }

        public bool isMajor()
        {
            return (suit == HEARTS) || (suit == SPADES);
        }

        public bool isMinor()
        {
            return (suit == DIAMONDS) || (suit == CLUBS);
        }

        /// <summary>
        /// True when this bid ranks above b: a higher level, or the same level and a higher
        /// denomination, clubs &lt; diamonds &lt; hearts &lt; spades &lt; no trump.
        /// </summary>
        public bool isHigher(Bid b)
        {
            if (val != b.val)
                return val > b.val;
            // Suit numbers run from spades (0) to clubs (3), so the lower number ranks higher
            return (suit != b.suit) && ((suit == NOTRUMP) || ((b.suit != NOTRUMP) && (suit < b.suit)));
        }

        /// <summary>
        /// The lowest bid in suit that ranks above this one, so over 1H spades gives 1S and
        /// diamonds 2D.
        /// </summary>
        public Bid getNonJumpBid(int suit)
        {
            Bid bid = new Bid(suit, val);
            if (!bid.isHigher(this))
                bid.val++;
            return bid;
        }

        /// <summary>
        /// One level above the non-jump bid, so over 1H diamonds gives 3D.
        /// </summary>
        public Bid getJumpBid(int suit)
        {
            Bid bid = getNonJumpBid(suit);
            bid.val++;
            return bid;
        }

        public bool equals(string s)
        {
            return toString() == s;
        }

        /// <summary>
        /// The written form: the level, then S, H, D, C or NT, as in "1NT"; "Pass" for a pass.
        /// </summary>
        public string toString()
        {
            if (suit == PASS)
                return "Pass";
            string[] names = { "S", "H", "D", "C", "NT" };
            return val + names[suit];
        }
    }
}
