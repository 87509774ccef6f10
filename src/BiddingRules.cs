/*
 * Holds a fixed table of named bridge bidding rules and picks a bid for a hand at each stage of an
 * auction. The constructor fills the table through addRule. Each bidding method tests the hand's
 * points and distribution against an ordered series of conditions and returns the first matching
 * Bid, tagged with the Rule found by its id through getRule. Because each method returns at the
 * first match, the order of the checks decides which rule wins when a hand fits several. When
 * nothing matches, a plain pass bid with no rule is returned.
 */
using System;

namespace BridgeBidder
{
	/// <summary>
	/// After the constructor, only addRule changes the rule table; the bidding methods read it and
	/// never modify it.
	/// </summary>
	public class BiddingRules
	{
		/// <summary>
		/// Fixed capacity of 500 entries. Only the first numRules slots are filled and the rest
		/// stay null, so every loop stops at numRules. Adding a 501st rule makes addRule throw an
		/// IndexOutOfRangeException.
		/// </summary>
		public Rule[] rules = new Rule[500];
		/// <summary>
		/// Count of filled slots, and also the index where addRule writes the next rule.
		/// </summary>
		public int numRules = 0;

	    // Constructor for the BiddingRules class  
		public BiddingRules()
		{
			// Registration order matters. Each rule is numbered by its position among the earlier
			// rules of the same type, so moving a line here changes which rule getRuleOfType
			// returns for a given number. The ids registered here are the exact strings the
			// bidding methods pass to getRule, and an id used there but missing here makes that
			// lookup throw.
			addRule("OPEN_NT",                Rule.OPENING_BID,             
					                                    "The No Trump Opener",
					                                    "If you have a strong balanced hand, you should open as follows:\r\n  1NT <= 16-18pts\r\n  2NT <= 19-22pts\r\n  3NT <= 23+pts");
			addRule("OPEN_MAJOR",            Rule.OPENING_BID, 
					                                    "The 5+ Major Opener", 
					                                    "If you have a strong hand with a major suit with 5 or more cards, you should open with that suit:\r\n  1H,1S <= 13-21pts\r\n  2H,2S <= 22+pts\r\n(If two 5+ major suits, choose the lowest)");
			addRule("OPEN_MINOR",            Rule.OPENING_BID, 
					                                    "The 3+ Minor Opener", 
					                                    "If you have a strong hand with a minor suit with 3 or more cards, you should open with that suit:\r\n  1C,1D <= 13-21pts\r\n(If two 3+ minor suits choose longest, or else lowest)");
			addRule("OPEN_WEAK",             Rule.OPENING_BID,
					                                    "The Weak Hand Opener",
					                                    "If you have a weak hand, but a strong major suit with 6 or more cards, open with 3 of that suit:\r\n  3H,3S <= 5-9pts");

			// Numbering restarts for each type: the four opening rules above get numbers 0 to 3,
			// and this first response rule gets 0.
			addRule("RESP_MAJOR_TRUMPFIT",   Rule.RESPONSE_BID, 
						                                "Major Trumpfit Response", 
						                                "If partner opens with 1 major, and you have 3+ cards in that suit, you should raise that suit, to confirm 8+ card trump suit:\r\n  1S->2S, 1H->2H <= 6+pts\r\n  1S->3S, 1H->3H <= 10-12pts\r\n  1S->4S, 1H->4H <= 13+pts");
			addRule("RESP_4MAJOR",           Rule.RESPONSE_BID, 
						                                "The 4+ Major Response", 
						                                "If partner opens with 1 minor, and you have 4 or more cards of a major suit, and reasonable strength, you should respond 1 of that suit:\r\n  1C->1H <= 6+pts\r\n(If you have 4+ in both hearts and spades, bid the lower heart suit, to keep bidding low)");
			addRule("RESP_MINOR_TRUMPFIT",   Rule.RESPONSE_BID, 
						                                "Minor Trumpfit Response", 
						                                "If partner opens with 1 minor, and you have 5+ cards in that suit, you should raise that suit, to confirm 8+ card trump suit:\r\n  1C->2C, 1D->2D <= 6-9pts\r\n  1C->3C, 1D->3D <= 10+pts");
			addRule("RESP_SUIT_TO_NT",       Rule.RESPONSE_BID,
						                                "Suit to NT Response", 
						                                "If partner opens 1 of suit, and you have a balanced hand with no 4+ cards in a higher suit, you should bid no trump:\r\n  1H->1NT <= 6-9pts\r\n  1H->2NT <= 10-12pts\r\n  1H->3NT <= 13+pts\r\n");
			addRule("RESP_NEWSUIT",          Rule.RESPONSE_BID,
						                                "The New Suit Response", 
						                                "If partner opens with 1 of suit, and you have 4+ cards in another suit, you should bid this new suit if you have enough points. If your new suit is lower you can raise to 2 of suit if you have enough points. You can also jump in a new suit, if you have a very strong hand and long strong suit:\r\n  1C->1H <= 6+pts\r\n  1H->2D <= 10+pts\r\n  1C->2H,1H->3D (jump)<=18+pts");
			
			addRule("2NDB_MAJOR_TRUMPFIT",   Rule.SECOND_BID,
						                                "Major Trumpfit Rebid", 
						                                "If you open with 1 major, and partner raises your major to confirm a 8-card trumpfit, you should continue as following, depending if you have a:\r\n minimum hand (13-15pts),\r\n medium hand (16-18pts)\r\nor maximum hand (19-21pts):\r\n  1M->2M->Pass <= min.hand\r\n  1M->2M->3M <= med.hand\r\n  1M->2M->4M <= max.hand\r\n  1M->3M->4M <= min.hand\r\n  1M->3M->5M <= med.hand\r\n  1M->3M->6M <= max.hand\r\n  1M->4M->Pass <= all hands");
			addRule("2NDB_MINOR_TRUMPFIT",   Rule.SECOND_BID,
						                                "Minor Trumpfit Rebid", 
						                                "If you open 1 of minor, and partner raises your suit to confirm a 8-card trumpfit, you should rebid as following, depending if you have a:\r\n minimum hand (13-15pts),\r\n medium hand (16-18pts)\r\nor maximum hand (19-21pts):\r\n  1m->2m->Pass <= min.hand\r\n  1m->2m->4m <= med.hand\r\n  1m->2m->5m <= max.hand\r\n  1m->3m->4m <= min.hand\r\n  1m->3m->5m <= med.hand\r\n  1m->3m->6m <= max.hand\r\n");
			addRule("2NDB_NEWSUIT_SUPPORT",  Rule.SECOND_BID,
						                                "New Suit Support Rebid", 
						                                "If you open with 1 suit, and partner responds with another suit indicating a 4+ suit, and you have 4+ cards in that suit, you should raise his suit to confirm 4-4 trumpfit, according to:\r\n minimum hand (13-15pts),\r\n medium hand (16-18pts)\r\nor maximum hand (19-21pts):\r\n  1C->1H->2H <= min.hand\r\n  (raise by 1)\r\n  1C->1H->2H <= med.hand\r\n  (raise by 1)\r\n  1C->1H->2H <= max.hand\r\n  (raise by 2)\r\n");
			addRule("2NDB_THIRDSUIT",        Rule.SECOND_BID,
						                                "Third Suit Rebid", 
						                                "If you open with 1 suit, and partner responds with another suit, and you don't have 4+ card support in his suit, you should bid a new third suit with 4+ cards, according to: \r\n minimum hand (13-15pts),\r\n medium hand (16-18pts)\r\nor maximum hand (19-21pts):\r\n  1C->1H->1S <= min.hand\r\n  (non-jump raise)\r\n  1C->1H->3D <= med.hand\r\n  (jump raise)\r\n  1C->1H->3D <= max.hand\r\n  (jump raise)\r\n");
			addRule("2NDB_EXTRALENGTH",      Rule.SECOND_BID,
						                                "Extra Length Rebid",
						                                "If you open with 1 suit, and partner bids another suit telling you he hasn't got a trump-fit, but your opening suit was an extra long 6+ card suit, you should raise your opening bid, according to:  \r\n minimum hand (13-15pts),\r\n medium hand (16-18pts)\r\nor maximum hand (19-21pts):\r\n  1C->1H->2C <= min.hand\r\n  (raise 1)\r\n  1C->1H->3C <= med.hand\r\n  (raise 2)\r\n  1C->1H->3C <= max.hand\r\n  (raise 2)\r\n");
			addRule("2NDB_SUIT_TO_NT",       Rule.SECOND_BID,
						                                "Suit to NT Rebid",
						                                "If you open 1 of suit, and partner responds with a balanced NT bid, you should rebid as following, depending if you have a:\r\n minimum hand (13-15pts),\r\n medium hand (16-18pts)\r\nor maximum hand (19-21pts):\r\n  1s->1NT->Pass <= min.hand\r\n  1s->1NT->2NT <= med.hand\r\n  1s->1NT->3NT <= max.hand\r\n  1s->2NT->3NT <= min.hand\r\n  1s->2NT->3NT <= med.hand\r\n  1s->2NT->6NT <= max.hand\r\n  1s->3NT->Pass <= min.hand\r\n  1s->3NT->6NT <= med.hand\r\n  1s->3NT->7NT <= max.hand");
			addRule("2NDB_NEWSUIT_TO_NT",    Rule.SECOND_BID,
						                                "New Suit to NT Rebid",
						                                "If you open 1 of suit, and partner responds with another suit, and you don't have 4+ cards in that suit, or 4+ cards in another suit, you should bid no trump, according to: :\r\n minimum hand (13-15pts),\r\n medium hand (16-18pts)\r\nor maximum hand (19-21pts):\r\n  1C->1H->1NT <= min.hand\r\n  (non-jump raise)\r\n  1C->1H->1NT <= med.hand\r\n  (non-jump raise)\r\n  1C->1H->2NT <= max.hand\r\n  (jump raise)\r\n");
			// Although it is registered after the second-bid rules, this is the first rule of its
			// type, so it gets number 0.
			addRule("RESP_NT_SUPPORT",       Rule.RESPONSE_NT_BID, 
						                                "NT Support Response", 
						                                "If partner opens with 1 of NT, and you also have a balanced hand, you should bid as follows (which is based on mathematical statistics of your combined points for making a no trump contract):\r\n  1NT->Pass <= 0-7pts\r\n  1NT->2NT <= 8-9pts\r\n  (invitation to 3NT)\r\n  1NT->3NT <= 10-14pts\r\n  1NT->4NT <= 15-16pts\r\n  (invitation to 6NT)\r\n  1NT->6NT <= 17-19pts\r\n  1NT->7NT <= 20+pts");
			addRule("RESP_NT_SIGNOFF",       Rule.RESPONSE_NT_BID,
				                                        "2-suit Rescue Response",
				                                        "If partner opens with 1NT, and you have a weak 0-7 point hand, but a 5+ card suit except for clubs, you can rescue the bid with 2 of that suit\r\n  1NT->2D,2H,2S <= 0-7pts");
			addRule("RESP_NT_FORCER",        Rule.RESPONSE_NT_BID,
				                                        "3-suit Forcing Response",
				                                        "If partner opens with 1NT, and you don't have a balanced hand, but a 5 card suit and a semi-strong hand, you should bid 3 of that suit and force partner to respond\r\n  1NT->3suit <= 9+pts");
			addRule("RESP_NT_6CARD",         Rule.RESPONSE_NT_BID,
				                                        "6-card Signoff Response",
				                                        "If partner opens with 1NT, and you don't have a balanced hand, but a 6 card suit and a semi-strong hand, you should bid high in suit to sign off the bidding:\r\n  1NT->4maj <= 9-16pts\r\n  1NT->5min <= 9-16pts\r\n  1NT->6suit <= 17-19pts\r\n  1NT->7suit <= 20+pts");
			addRule("RESP_NT_STAYMAN",       Rule.RESPONSE_NT_BID,
				                                        "Staymans 2C Response",
				                                        "If partner opens with 1NT, and you have an unbalanced semi-strong hand, and a 4 card major, you should bid 2 clubs. This is a conventional bid (a code, and doesnt mean that you have good clubs), asking your partner for a 4-4 trumpfit.\r\n  1NT->2C <= 8+pts");

			addRule("2NDB_NT_SUPPORT",       Rule.SECOND_NT_BID,
				                                        "NT Support Rebid",
				                                        "If you open with 1NT, and partner responds in NT, your final bid should be as following:\r\n  1NT->2NT->Pass <= 16pts\r\n  1NT->2NT->3NT <= 17-18pts\r\n  (invitation to 3NT accepted)\r\n  1NT->3NT->Pass <= always\r\n  1NT->4NT->Pass <= 16pts\r\n  1NT->4NT->6NT <= 17-18pts\r\n  (invitation to 6NT accepted)\r\n  1NT->6NT->Pass <= always\r\n  1NT->7NT->Pass <= always");
			addRule("2NDB_NT_FORCER",        Rule.SECOND_NT_BID,
				                                        "NT Forcing Rebid",
				                                        "If you open with 1NT, and partner responds with a forcing 3 of suit, you should bid as following\r\n  1NT->3maj->4maj <= 3+maj\r\n  (major trumpfit)\r\n  1NT->3min->5min <= 3+min\r\n  (minor trumpfit)\r\n  1NT->3suit->3NT <= no 3+suit\r\n  (no trumpfit)");
			addRule("2NDB_NT_STAYMAN",       Rule.SECOND_NT_BID,
				                                        "Staymans Rebid",
				                                        "If you open with 1NT, and partner responds with Staymans 2 club, you should respond with the following conventions:\r\n  1NT->2C->2D <= \r\n  no 4+ card major\r\n  1NT->2C->2H <= \r\n  4+ cards hearts\r\n  1NT->2C->2S <= \r\n  4+ cards spades");
			addRule("3RDB_STAYMAN",          Rule.THIRD_BID,
				                                        "Staymans 3rd bid",
				                                        "After partners reply to your 2-club Stayman bid, you should rebid as following:\r\n  1NT->2C->2D->2NT <= 0-11pts\r\n  1NT->2C->2D->3NT <= 12+pts\r\n  1NT->2C->2H->Pass <= 0-11pts\r\n  1NT->2C->2H->3H <= 11+pts\r\n  1NT->2C->2S->Pass <= 0-11pts\r\n  1NT->2C->2S->3S <= 12+pts\r\n");
			addRule("3RDB_THIRDSUIT_SUPPORT",Rule.THIRD_BID,
				                                        "3rd Suit Support 3rdBid",
				                                        "After partners suggestion of a third suit indicating a 4+ card suit, and you also have 4+ cards in that suit, you should acknowledge the 4-4 trumpfit by raising his suit:\r\n  1C->1H->2H->Pass <= 6-9pts\r\n  1C->1H->2H->3H <= 10-12pts\r\n  (raise by 1)\r\n  1C->1H->2H->4H <= 13+pts\r\n  (raise by 2)\r\n");
			addRule("3RDB_EXTRALEN_SUPPORT", Rule.THIRD_BID,
				                                        "ExtraLen Support 3rdBid",
				                                        "After partner has rebid his opening suit, suggesting an extra long 6+ card suit, and you have 2+ cards in that suit, you should acknowledge the 6-2 trumpfit by supporting his suit:\r\n  1C->1H->2C->Pass <= 6-9pts\r\n  1C->1H->2C->3C <= 10-12pts\r\n  (raise by 1)\r\n  1C->1H->2C->4C <= 13+pts\r\n  (raise by 2)\r\n");
			
			// The two overcall rules get numbers 0 and 1 within their type.
			addRule("OVER_NEWSUIT",          Rule.OVERCALL_BID,
				                                        "The New Suit Overcall", 
				                                        "If opponent opens with 1 of suit, and you have another strong suit and good points, you should bid that suit. If your new suit is lower you can raise to 2 of suit if you have enough points. You can also jump in a new suit, if you have a weak hand but very strong 6+ suit:\r\n  1C->1H <= 10+pts, 5+cards\r\n  1H->2D <= 12+pts\r\n  1C->2H <= 5-9pts,6+cards");
			addRule("OVER_NT",               Rule.OVERCALL_BID,
				                                        "The No Trump Overcall", 
				                                        "If your opponent has opened with 1 of suit, and you have a strong balanced hand, and stoppers (high cards) in opponents suit, you should bid 1 no trump:\r\n  1NT <= 16-18pts");
		}

		// Add a new rule to rules
		public void addRule(String id, int type, String title, String info) 
		{
			// Counted before the rule is stored, so the count equals the new rule's zero-based
			// position within its type. For example, the third rule of a type sees a count of 2.
			int numRulesOfType = getNumRulesOfType(type);
			// The post-increment writes into the first free slot and then advances numRules.
			// Duplicate ids are not checked, and getRule would return the earliest one.
			rules[numRules++] = new Rule(id, numRulesOfType, type, title, info);
		}

	    // Method for getting a rule from rules
		public Rule getRule(String id) 
		{
			// A linear scan in insertion order. C# string == compares contents, so ids built at
			// run time still match.
			for (int i=0; i<numRules; i++) 
				if (rules[i].id == id) 
					return rules[i];
			// An unknown id is an error rather than a null result, so every id used by the bidding
			// methods must be registered before any bid is requested.
			throw new System.Exception("Get rule failed");
		}

		// Method for getting the number of rules of a specific type
		public int getNumRulesOfType(int type)
		{
			int count = 0;
			// Scans only the filled slots, so it can run while the constructor is still adding
			// rules, as addRule does.
			for (int i=0; i<numRules; i++)
				if (rules[i].type == type) 
					count++;
			return count;
		}

		// Method for getting a rule of a given type in rules at location num
		public Rule getRuleOfType(int type, int num) 
		{
			// count tracks how many rules of the type have been passed. It is compared before it
			// is incremented, so num is zero-based and matches the number addRule gave that rule.
			int count = 0;
			for (int i=0; i<numRules; i++) 
				if (rules[i].type == type) 
				{
					if (num == count) 
						return rules[i];
					count++;
				}
			// A negative num, or one at or past the number of rules of the type, ends here; for
			// example, num 2 for the two overcall rules.
			throw new System.Exception("Rule with that number does not exist");
		}

	    // Method for the opening bid using a hand
		public Bid getOpeningBid(Hand hand)
		{
			// Balanced hands with 16 or more points are handled first, so such a hand never opens
			// a suit, even with a five-card major.
			int points = hand.getPoints();
			Distribution distribution = hand.getDistribution();

			if (distribution.isBalanced() && (points >= 16)) 
			{
                // Returning the opening bid
				int level=0;
				// 16-18 gives 1NT, 19-22 gives 2NT and 23+ gives 3NT. For example, 20 points opens
				// 2NT.
				if (points>=16 && points<=18) 
					level = 1;
				if (points>=19 && points<=22) 
					level = 2;
				// level starts at 0, but the outer test already requires 16 points, so one of the
				// three ranges always applies.
				if (points>=23)
					level = 3;
				return new Bid(Bid.NOTRUMP, level, getRule("OPEN_NT"));
			}
			else
                // Checking for 5+ cards
				if ( (points >= 13) && ((distribution.numCardsInSuit[0]>=5)))
					if ((distribution.suits[0] == Card.HEARTS) || (distribution.suits[0] == Card.SPADES)) 
					{
						// Only the suit in the first distribution slot is tested for five cards
						// and major rank; a five-card major held in another slot does not open
						// here. 22 points or more opens at the two level, so 14 points gives level
						// 1 and 23 gives level 2.
						int level = 1;
						if (points >= 22)
							level = 2;
						return new Bid(distribution.suits[0], level, getRule("OPEN_MAJOR"));
					}

				// The minor lengths are read from the hand directly rather than from the
				// distribution slots. This code runs whenever the major test did not return, even
				// though it follows the else, because the no-trump branch always returns.
				int clubs = hand.getNumCardsOfSuit(Card.CLUBS);
				int diamonds = hand.getNumCardsOfSuit(Card.DIAMONDS);

                // Checking for 3+ cards
				if ( (clubs>=3) || (diamonds>=3) )
					if ( (points >= 13) && (points <= 21) )
					{
						// Ties go to clubs: 4 clubs and 4 diamonds gives clubs, while 3 clubs and
						// 5 diamonds gives diamonds. best cannot stay 0, because at least one
						// minor has 3+ cards and one of the two tests then holds.
						int best = 0;
						if ((clubs>=3) && (clubs >= diamonds)) 
							best = Card.CLUBS;
						if ((diamonds>=3) && (diamonds > clubs)) 
							best = Card.DIAMONDS;
						return new Bid(best, 1, getRule("OPEN_MINOR"));
					}

                // Returning the opening bid
				if ( (points>=5) && (points<=9) && (hand.isLongStrongSuit(distribution.suits[0])))
					return new Bid(distribution.suits[0], 3, getRule("OPEN_WEAK"));

				// Reached by hands of 10-12 points, by unbalanced hands of 22+ points without a
				// five-card major in the first slot, and by hands that fail the weak test. The
				// weak test needs 5-9 points and isLongStrongSuit to hold for the first-slot suit,
				// whatever its rank.
				return new Bid(Bid.PASS);
		}

	    // Method for the response bid using a hand and an opening bid
		public Bid getResponseBid(Hand hand, Bid openingBid) 
		{
			// The tests run in a fixed order and the first match wins: major raise, four-card
			// major over a minor, minor raise, balanced no trump, strong jump, new suit at the one
			// level, then new suit at the two level.
			int points = hand.getPoints();
			Distribution distribution = hand.getDistribution();

            // Checking for a major suit trump fit
			if ( (openingBid.val==1) )
				if ((openingBid.suit == Card.HEARTS) || (openingBid.suit == Card.SPADES))
					if ((hand.getNumCardsOfSuit(openingBid.suit)>=3) && (points>=6))
					{
						// Starts at a simple raise. For example, 11 points with three hearts over
						// 1H gives 3H, and 15 points gives 4H.
						int level = 2;
						if (points >= 10 && points <= 12) level = 3;
						if (points >= 13) level = 4;
						return new Bid(openingBid.suit, level, getRule("RESP_MAJOR_TRUMPFIT"));
					}

            // Checking for a 4+ card major after a minor opening
			if ( (openingBid.val==1) )
				if ((openingBid.suit == Card.DIAMONDS) || (openingBid.suit == Card.CLUBS))
					if ( (points>=6) )
					{
						// Hearts are checked before spades, so a hand with four of each answers
						// 1H. A hand with 6+ points and no four-card major falls through to the
						// minor raise.
						int hearts = hand.getNumCardsOfSuit(Card.HEARTS);
						int spades = hand.getNumCardsOfSuit(Card.SPADES);
						if (hearts>=4) 
							return new Bid(Card.HEARTS,1,getRule("RESP_4MAJOR"));
						if (spades>=4) 
							return new Bid(Card.SPADES,1,getRule("RESP_4MAJOR"));
					}

            // Checking for a minor suit with 5 cards
			if ( (openingBid.val==1) )
				if ((openingBid.suit == Card.DIAMONDS) || (openingBid.suit == Card.CLUBS))
					if ( (hand.getNumCardsOfSuit(openingBid.suit) >= 5) && (points >= 6) )
					{ 
						// Reached only when no four-card major was found, because the block above
						// returns for any such hand with 6+ points. For example, six clubs and 8
						// points over 1C gives 2C, and 10 points gives 3C.
						int level = 2;
						if (points>=10) 
							level = 3;
						return new Bid(openingBid.suit,level,getRule("RESP_MINOR_TRUMPFIT"));
					}

            // Checking for a balanced hand
			if ((openingBid.val == 1) && (points >= 6) && (distribution.isBalanced()) && (openingBid.suit != Bid.NOTRUMP)) 
				{
					// The loop walks every suit index below the opening suit's index, down to 0.
					// An opening suit with index 0 leaves the loop empty and the flag false.
					bool has4cardholder = false;
					for (int suit=openingBid.suit-1; suit>=0; suit--)
						if ((hand.getNumCardsOfSuit(suit) >= 4)) has4cardholder = true;

                    // Returning the bid
					int level=1; 
					// With no 4+ suit ranking above the opening suit, 10-12 points gives 2NT and
					// 13+ gives 3NT; with one, every balanced 6+ response is 1NT.
					if (!has4cardholder) 
						{
							if (points>=10) level = 2;
							if (points>=13) level = 3;
						}
					// Every balanced hand with 6+ points over a one-level suit opening that was
					// not raised above stops here. So the new-suit checks below only ever see
					// unbalanced hands.
					return new Bid(Bid.NOTRUMP, level, getRule("RESP_SUIT_TO_NT"));
				}
			else
                // If the points are 18 or more, return the best jump bid                
				if ((points >= 18) && hand.isLongStrongSuit(distribution.suits[0]))
					{
						// Reached only when the balanced-response test failed. It checks neither
						// the opening level nor whether the opening was no trump. getJumpBid
						// builds the bid in the first-slot suit from the opening, and the rule is
						// attached afterwards.
						Bid bid = openingBid.getJumpBid(distribution.suits[0]);
						bid.rule = getRule("RESP_NEWSUIT");
						return bid;
					}

            if ((openingBid.val == 1) && (points >= 6) && (openingBid.suit!=Bid.NOTRUMP)) 
            {  
                // Slots are scanned in distribution order. The first four-card suit whose
                // one-level bid isHigher than the opening is bid at the one level.
                for (int i=0; i<4; i++)
                    if ((distribution.numCardsInSuit[i] >= 4)) 
                        if (new Bid(distribution.suits[i],1).isHigher(openingBid))
                        {   
							// Returning the bid
							Bid bidded = new Bid(distribution.suits[i], 1);
							bidded.rule = getRule("RESP_NEWSUIT");
							return bidded;
                        }      
            }
            // Needs 10+ points, because this suit must go to the two level. A four-card suit that
            // the opening outranks at the one level is bid at 2, and the first such slot wins.
            if ((openingBid.val == 1) && hand.getPoints()>=10 && (openingBid.suit!=Bid.NOTRUMP)) 
            {
                for (int i=0; i<4; i++)
                    if ((distribution.numCardsInSuit[i]>=4)) 
                        if (openingBid.isHigher(new Bid(distribution.suits[i],1)))
                        {
                            // Returning the bid
                            Bid bidded = new Bid(distribution.suits[i], 2);
                            bidded.rule = getRule("RESP_NEWSUIT");
                            return bidded;
                        }                    
            }

			// Also the result for any opening that is not at the one level, except the jump on a
			// strong 18+ point hand.
			return new Bid(Bid.PASS);
		}

		// Method for the response No Trump bid using a hand and an opening bid
		public Bid getResponseNTBid(Hand hand, Bid openingBid)
		{
			// Every block applies only to a 1NT opening; any other opening skips them all and
			// passes. The order is balanced hands, 0-7 point rescues, the three-level force,
			// six-card signoffs, then Stayman.
			int points = hand.getPoints();
			Distribution distribution = hand.getDistribution();

            // Checking for a balanced NT
			if ( (openingBid.val==1) && (openingBid.suit==Bid.NOTRUMP))
				if (distribution.isBalanced())
				{
					// The six ranges cover every point total, so a balanced hand after 1NT always
					// returns from this block, and the later checks only see unbalanced hands.
					// Unlike the final fallback, this pass carries the rule. For example, 12
					// points gives 3NT and 16 gives 4NT.
					if (points<=7) return new Bid(Bid.PASS,getRule("RESP_NT_SUPPORT"));
					if (points>=8 && points<=9) return new Bid(Bid.NOTRUMP,2, getRule("RESP_NT_SUPPORT"));
					if (points>=10 && points<=14) return new Bid(Bid.NOTRUMP,3, getRule("RESP_NT_SUPPORT"));
					if (points>=15 && points<=16) return new Bid(Bid.NOTRUMP,4, getRule("RESP_NT_SUPPORT"));
					if (points>=17 && points<=19) return new Bid(Bid.NOTRUMP,6, getRule("RESP_NT_SUPPORT"));
					if (points>=20) return new Bid(Bid.NOTRUMP,7, getRule("RESP_NT_SUPPORT"));
				}

            // Checking for a weak hand
			if ( (openingBid.val==1) && (openingBid.suit==Bid.NOTRUMP) && (points>=0) && (points<=7))
				{
					// Only suit indexes 0, 1 and 2 are tried, in that order, so a five-card suit
					// at index 3 never rescues here. The suit index is passed directly as the bid
					// suit.
					for (int suit=0; suit<=2; suit++)
						if (hand.getNumCardsOfSuit(suit)>=5) 
							return new Bid(suit, 2, getRule("RESP_NT_SIGNOFF"));
				}

            // Checking for cards in suit
			if ( (openingBid.val==1) && (openingBid.suit==Bid.NOTRUMP) && (points>=9)) 
				{
					// Needs exactly five cards, so a six-card suit skips this and reaches the
					// signoff block; the lowest qualifying index wins. Because this runs before
					// the six-card test, a 9+ point hand with both a five-card and a six-card suit
					// bids three of the five-card suit.
					for (int suit=0; suit<4; suit++)
						if (hand.getNumCardsOfSuit(suit)==5)
							return new Bid(suit,3, getRule("RESP_NT_FORCER"));
				}
						
			if ( (openingBid.val==1) && (openingBid.suit==Bid.NOTRUMP)) 
				{
					// Needs exactly six cards. With 9-16 points it bids game, four of a major or
					// five of a minor; 17-19 gives six and 20+ gives seven. Under 9 points nothing
					// is bid and the loop moves on. For example, six diamonds and 12 points gives
					// 5D.
					for (int suit=0; suit<4; suit++)
						if (hand.getNumCardsOfSuit(suit)==6)
							if (points>=9 && points<=16) 
							{
								if ((suit == Card.SPADES || suit == Card.HEARTS)) 
									return new Bid(suit, 4, getRule("RESP_NT_6CARD"));
								if ((suit == Card.DIAMONDS || suit == Card.CLUBS))
									return new Bid(suit,5, getRule("RESP_NT_6CARD"));
							} 
							else 
							{
								if (points>=17 && points<=19)
									return new Bid(suit, 6, getRule("RESP_NT_6CARD"));
								if (points>=20)
									return new Bid(suit, 7, getRule("RESP_NT_6CARD"));
							}
				}

            // Checking for an unbalanced hand
			if ( (openingBid.val==1) && (openingBid.suit==Bid.NOTRUMP) && (points>=8) && (!distribution.isBalanced()) )
				{
					// Only indexes 0 and 1 are checked for exactly four cards, and any hit returns
					// 2 of Card.CLUBS whichever suit matched. An 8-point hand reaches this even
					// with a five- or six-card suit, since the two tests above need 9+ points.
					for (int i=0; i<2; i++)
						if ((hand.getNumCardsOfSuit(i)==4)) 
							return new Bid(Card.CLUBS,2, getRule("RESP_NT_STAYMAN"));
				}

			// Reached by unbalanced 8+ point hands with no qualifying suit, by 0-7 point hands
			// with no five-card suit at indexes 0-2, and by every other opening.
			return new Bid(Bid.PASS);
		}

		// Method for the second bid using a hand, an opening bid, and a first response bid
		public Bid getSecondBid(Hand hand, Bid openingBid, Bid responseBid)
		{
			// The opener's rebid. The checks run in order: major raise, no-trump response, minor
			// raise, support for responder's suit, a new third suit, extra length in the opening
			// suit, then no trump. The last four share the same guards, so each is reached only
			// when the ones before it found nothing.
			int points = hand.getPoints();
			Distribution distribution = hand.getDistribution();

            // Checking for a major suit trump fit
			if ( (openingBid.val==1) && (openingBid.isMajor()) && (openingBid.suit == responseBid.suit) && (responseBid.val>=2) && (responseBid.val<=4)) 
			{
				// Level 3 is also the fallback if none of isMinimum, isMedium or isMaximum holds.
				// After a single raise a minimum hand passes, so 1S-2S with a maximum gives 4S,
				// and 1S-3S with a medium hand gives 5S.
				int level = 3;
				int suit = openingBid.suit;
				if (responseBid.val==2)
				{
					if (hand.isMinimum()) suit = Bid.PASS;
					if (hand.isMedium()) level = 3;
					if (hand.isMaximum()) level = 4;
				}
				if (responseBid.val==3)
				{
					if (hand.isMinimum()) level = 4;
					if (hand.isMedium()) level = 5;
					if (hand.isMaximum()) level = 6;
				}
				if (responseBid.val==4)
				{
					// A raise straight to game is always passed, whatever the hand.
					suit = Bid.PASS;
				}
				return new Bid(suit, level, getRule("2NDB_MAJOR_TRUMPFIT"));
			}

            // Checking for an NT Response
			if ( (openingBid.val==1) && (responseBid.suit==Bid.NOTRUMP) && (responseBid.val>=1) && (responseBid.val<=3))
				{
					// Any one-level opening qualifies, including 1NT. For example, after 1H-2NT a
					// maximum hand jumps to 6NT, and after 1H-1NT a minimum hand passes.
					int level = 2;
					int suit = Bid.NOTRUMP;
					if (responseBid.val==1)
					{
						if (hand.isMinimum()) suit = Bid.PASS;
						if (hand.isMedium()) level = 2;
						if (hand.isMaximum()) level = 3;
					}
					if (responseBid.val==2)
					{
						if (hand.isMinimum()) level = 3;
						if (hand.isMedium()) level = 3;
						if (hand.isMaximum()) level = 6;
					}
					if (responseBid.val==3)
					{
						if (hand.isMinimum()) suit = Bid.PASS;
						if (hand.isMedium()) level = 6;
						if (hand.isMaximum()) level = 7;
					}
					return new Bid(suit, level, getRule("2NDB_SUIT_TO_NT"));
				}

            // Checking for a minor suit trump fit
			if ( (openingBid.val==1) && (openingBid.isMinor()) && (openingBid.suit == responseBid.suit) && (responseBid.val>=2) && (responseBid.val<=3)) 
				{
					// Follows the major raise, except that a medium hand over a single raise jumps
					// to four. So 1D-2D gives 4D for medium and 5D for maximum, while a minimum
					// hand passes.
					int level = 3;
					int suit = openingBid.suit;
					if (responseBid.val==2)
					{
						if (hand.isMinimum()) suit = Bid.PASS;
						if (hand.isMedium()) level = 4;
						if (hand.isMaximum()) level = 5;
					}
					if (responseBid.val==3)
					{
						if (hand.isMinimum()) level = 4;
						if (hand.isMedium()) level = 5;
						if (hand.isMaximum()) level = 6;
					}
					return new Bid(suit, level, getRule("2NDB_MINOR_TRUMPFIT"));
				}

            // New suit
			if ( (openingBid.val==1) 
                && (openingBid.suit!=responseBid.suit)
                && (hand.inRange(13, 21))
                && (hand.getNumCardsOfSuit(responseBid.suit)>=4)) 
				{ 
					// Returning the bid
					Bid bidded = new Bid(responseBid.suit, 0);
					// Raises responder's suit from its own level: after 1C-1H, a minimum or medium
					// hand bids 2H and a maximum 3H. If none of the three hand tests holds, val
					// stays 0.
					if (hand.isMinimum()) bidded.val = responseBid.val+1;
					if (hand.isMedium()) bidded.val = responseBid.val+1;
					if (hand.isMaximum()) bidded.val = responseBid.val+2;
					bidded.rule = getRule("2NDB_NEWSUIT_SUPPORT");
					return bidded;
				}

            // Third suit
			if ( (openingBid.val==1)&&(openingBid.suit!= responseBid.suit)
                && (hand.inRange(13, 21))) 
				{
					// Chooses the first suit index, counting from 0, that is neither the opening
					// nor the response suit and holds four or more cards.
					int thirdSuit = -1;
					for (int i=0; i<4; i++) 
						if (i != openingBid.suit && i != responseBid.suit && hand.getNumCardsOfSuit(i)>=4) 
						{
							thirdSuit = i;
							break;
						}
					if (thirdSuit != -1) 
					{
						Bid bidded = new Bid();
						// Minimum hands bid the third suit without a jump and medium or maximum
						// hands jump, both counted from the response bid. If no hand test holds,
						// the default-constructed Bid gets the rule attached and is returned.
						if (hand.isMinimum()) bidded = responseBid.getNonJumpBid(thirdSuit);
						if (hand.isMedium())  bidded = responseBid.getJumpBid(thirdSuit);
						if (hand.isMaximum()) bidded = responseBid.getJumpBid(thirdSuit);
						bidded.rule = getRule("2NDB_THIRDSUIT");
						return bidded;
					}
				}
						
            // Extra length 6+
            if ( (openingBid.val==1) && (openingBid.suit!=responseBid.suit)
                && (hand.inRange(13, 21))
                && (hand.getNumCardsOfSuit(openingBid.suit)>=6)) 
            {
                // opening suit is already high enough, so you raise opening bid as support
                int supportval = 0;
                // Raises the opening suit, counting from the response level: after 1C-1H with six
                // clubs, a minimum gives 2C and a medium or maximum 3C. Reached only when the
                // third-suit search found nothing, since that block has the same guards and
                // returns on any find.
                if (hand.isMinimum())
                    supportval = responseBid.val+1;
                if( hand.isMedium())
                    supportval = responseBid.val+2;
                if( hand.isMaximum())
                    supportval = responseBid.val+2;
                
                Bid support = new Bid(openingBid.suit, supportval);
                support.rule = getRule("2NDB_EXTRALENGTH");
                return support;
            }

            // NT second bid
            if ( (openingBid.val==1)&&(openingBid.suit!=responseBid.suit)&&
				(hand.inRange(13, 21))) 
				{
					// Reached only when the third-suit block above, which has the same guards and
					// the same search, found no four-card third suit, and the opening suit holds
					// fewer than six cards.
					int noSuit = -1;
					for (int i=0; i<4; i++) 
						if (i != openingBid.suit && i != responseBid.suit && hand.getNumCardsOfSuit(i)>=4) 
						{
							noSuit = i;
							break;
						}
					if (noSuit == -1) 
					{ 
						// No other suit than the one mentioned (e.g 2nd opening bid 4th card)
						Bid bidded = new Bid();
						// No trump is bid without a jump on a minimum hand and with a jump on
						// medium or maximum hands, counted from the response bid. If all the hand
						// tests fail, the default Bid is returned with the rule still attached.
						if (hand.isMinimum()) bidded = responseBid.getNonJumpBid(Bid.NOTRUMP);
						if (hand.isMedium()) bidded = responseBid.getJumpBid(Bid.NOTRUMP);
						if (hand.isMaximum()) bidded = responseBid.getJumpBid(Bid.NOTRUMP);
						bidded.rule = getRule("2NDB_NEWSUIT_TO_NT");
						return bidded;
					}
				}

			// Also reached by openings above the one level, and by hands outside 13-21 points
			// whose response matched no raise or no-trump case.
			return new Bid(Bid.PASS);
		}

	    // Method for the second bid in No Trump using a hand, an opening bid and a response
		public Bid getSecondNTBid(Hand hand, Bid openingBid, Bid responseBid)
		{
			// All three groups apply only after a 1NT opening: a no-trump response, a three-level
			// suit force, and the 2C Stayman ask.
			int points = hand.getPoints();
			Distribution distribution = hand.getDistribution();

			// NT rebid based on points
			if ((openingBid.suit == Bid.NOTRUMP) && (openingBid.val==1) && (responseBid.suit == Bid.NOTRUMP)) 
			{
				// After 2NT, only exactly 16 points passes here and 17-18 bids 3NT. Any other
				// total leaves this block without a bid and ends as the plain pass at the bottom,
				// with no rule. The 4NT case works the same way, with 17-18 going to 6NT.
				if (responseBid.val == 2)
				{ // Response bid 2 NT
					if (points == 16)
						return new Bid(Bid.PASS, getRule("2NDB_NT_SUPPORT"));
					if (points >= 17 && points<=18)
						return new Bid(Bid.NOTRUMP, 3, getRule("2NDB_NT_SUPPORT"));
				}
				// A 3NT, 6NT or 7NT response is always passed, whatever the points.
				if (responseBid.val == 3) 
					return new Bid(Bid.PASS, getRule("2NDB_NT_SUPPORT"));
				if (responseBid.val == 4)
				{ // Response bid 4 NT
					if (points == 16)
						return new Bid(Bid.PASS, getRule("2NDB_NT_SUPPORT"));
					if (points >= 17 && points<=18)
						return new Bid(Bid.NOTRUMP, 6, getRule("2NDB_NT_SUPPORT"));
				}
				if (responseBid.val == 6)
					return new Bid(Bid.PASS, getRule("2NDB_NT_SUPPORT"));
				if (responseBid.val == 7)
					return new Bid(Bid.PASS, getRule("2NDB_NT_SUPPORT"));
			}

			// NT forcer rebids
			if (openingBid.suit == Bid.NOTRUMP && openingBid.val == 1 && responseBid.suit != Bid.NOTRUMP && responseBid.val == 3)
			{
				// Returning the bid
				if (responseBid.suit == Card.HEARTS && hand.getNumCardsOfSuit(Card.HEARTS)>=3) 
					return new Bid(Bid.HEARTS, 4, getRule("2NDB_NT_FORCER"));
				if (responseBid.suit == Card.SPADES && hand.getNumCardsOfSuit(Card.SPADES)>=3) 
					return new Bid(Bid.SPADES, 4, getRule("2NDB_NT_FORCER"));
				if (responseBid.suit == Card.DIAMONDS && hand.getNumCardsOfSuit(Card.DIAMONDS)>=3) 
					return new Bid(Bid.DIAMONDS, 5, getRule("2NDB_NT_FORCER"));
				if (responseBid.suit == Card.CLUBS && hand.getNumCardsOfSuit(Card.CLUBS)>=3) 
					return new Bid(Bid.CLUBS, 5, getRule("2NDB_NT_FORCER"));
				
				// Three or more cards in responder's suit gives game in that suit, four of a major
				// or five of a minor; with fewer, the bid is 3NT. The returned bids use the Bid
				// suit constants, while the hand is tested with the Card constants.
				return new Bid(Bid.NOTRUMP, 3, getRule("2NDB_NT_FORCER"));
			}

			// NT stayman rebids, interpret 2 clubs as staymans
			if (openingBid.suit == Bid.NOTRUMP && openingBid.val == 1 && responseBid.suit == Card.CLUBS && responseBid.val == 2) 
			{
				// Returning the bid
				if (hand.getNumCardsOfSuit(Card.HEARTS) >= 4)
					return new Bid(Bid.HEARTS, 2, getRule("2NDB_NT_STAYMAN"));
				// Hearts are checked first, so a hand with four cards in each major answers 2H. 2D
				// is the denial when neither major has four cards.
				if (hand.getNumCardsOfSuit(Card.SPADES) >= 4) 
					return new Bid(Bid.SPADES, 2, getRule("2NDB_NT_STAYMAN"));
				return new Bid(Bid.DIAMONDS, 2, getRule("2NDB_NT_STAYMAN"));
			}

			return new Bid(Bid.PASS);
		}

		// Method for the third bid using a hand, an opening bid, a response and a first secund
		public Bid getThirdBid(Hand hand, Bid openingBid, Bid responseBid, Bid reBid)
		{
			// Responder's third call after the opener's rebid. It checks the Stayman follow-up
			// first, then support for a new suit named in the rebid, then support for a repeated
			// opening suit.
			int points = hand.getPoints();
			Distribution distribution = hand.getDistribution();

			// The opening and response are matched against the texts 1NT and 2C through
			// Bid.equals. The rebid must be a two-level bid other than clubs.
			if (openingBid.equals("1NT") && responseBid.equals("2C")
			    && (reBid.val==2 && reBid.suit != Card.CLUBS)) 
			{
				// 3rd bid after staymans bid
				int level = 0;
				int suit = 0;
				if (reBid.equals("2D")) 
				{ //no 4 card major
					suit = Bid.NOTRUMP;
					// For example, after a 2D denial, 11 points bids 2NT and 12 bids 3NT.
					level = (points<=11) ? 2 : 3;
				}
				else 
				{
					// Any other two-level rebid, including no trump, takes this branch. 11 points
					// or fewer passes, and 12 or more bids three of the rebid suit; level 0 goes
					// only with the pass.
					suit = (points<=11) ? Bid.PASS : reBid.suit;
					level = (points<=11) ? 0 : 3;
				}
				return new Bid(suit, level, getRule("3RDB_STAYMAN"));
			}
				
			// 3rd bot after partner suggests a third suit
			if ( (openingBid.val==1) 
				&& (openingBid.suit!= responseBid.suit)
				&& (responseBid.suit != reBid.suit) 
				&& (points>=6) 
				&& (hand.getNumCardsOfSuit(reBid.suit)>=4))
			{
				// Determining what level to bid with
				int level = 0;
				// If no range test holds, level stays 0 and suit stays the rebid suit; a 6-9 point
				// hand passes. For example, a 2H rebid with 11 points gives 3H. A rebid of the
				// opening suit also passes the suit tests here, so with four or more cards in it
				// this branch is taken rather than the extra-length one.
				int suit = reBid.suit;
				if (hand.inRange(6,9)) suit = Bid.PASS;
				if (hand.inRange(10,12)) level = reBid.val+1;
				if (hand.inRange(13)) level = reBid.val+2;
				
				return new Bid(suit, level, getRule("3RDB_THIRDSUIT_SUPPORT"));
			} 
			else if ( (openingBid.val==1) 
				&& (openingBid.suit!= responseBid.suit)
				&& (openingBid.suit == reBid.suit)
				&& (points>=6) 
				&& (hand.getNumCardsOfSuit(reBid.suit)>=2))
			{
				// Determining what level to bid with
				int level = 0;
				// Because the branch above has matching guards, this is reached only when
				// responder holds two or three cards in the repeated opening suit. For example, a
				// 2C rebid with 12 points and two clubs gives 3C.
				int suit = reBid.suit;
				if (hand.inRange(6,9)) 
					suit = Bid.PASS;
				if (hand.inRange(10,12)) 
					level = reBid.val+1;
				if (hand.inRange(13)) 
					level = reBid.val+2;
				
				return new Bid(suit, level, getRule("3RDB_EXTRALEN_SUPPORT"));
			} 
			// Hands under 6 points, and sequences matching none of the three shapes, pass without
			// a rule.
			return new Bid(Bid.PASS);
		}

	    // Method for the overcall bid using a hand and an opening bid
		public Bid getOvercallBid(Hand hand, Bid openingBid)
		{
			// The checks run from weak jump, to one-level suit, to two-level suit, to 1NT, and the
			// first match returns.
			int points = hand.getPoints();
			Distribution distribution = hand.getDistribution();

			// Weak hand, but still good points and a very strong suit, jump bids
			if ((points >= 5 && points <= 9) && (hand.isLongStrongSuit(distribution.suits[0]))) 
			{ 
                // Returning the jump bid
				Bid bid = openingBid.getJumpBid(distribution.suits[0]);
				// The weak jump checks neither the opening level nor whether the opening was no
				// trump. getJumpBid builds the bid in the first-slot suit from the opponent's
				// opening.
				bid.rule = getRule("OVER_NEWSUIT");
				return bid;
			} 
			else 
			{  // Medium hand, with an long and strong suit, one-level higher bids

				// No way to have a 10+ medium hand, unless they have 5 cards in suit
				if ((openingBid.val == 1) && (points >= 10) 
					&& (openingBid.suit!=Bid.NOTRUMP)) {
						// The first slot with five or more cards whose one-level bid isHigher than
						// the opening wins. This runs before the no-trump test, so a balanced
						// 16-18 point hand with such a suit overcalls in the suit.
						for (int i=0; i<4; i++)
							if ((distribution.numCardsInSuit[i]>=5)) 
								if (new Bid(distribution.suits[i],1).isHigher(openingBid))
								{   // Returning the higher suit bid
									return new Bid(distribution.suits[i], 1, getRule("OVER_NEWSUIT"));
								}      
				}
				
                // Might have a 5 card suit with a point
				if ((openingBid.val == 1) && (points >= 12) 
					&& (openingBid.suit!=Bid.NOTRUMP)) {
					// Needs 12+ points, a five-card suit with at least 3 points in it, and a suit
					// that the opening outranks at the one level, so the bid goes to level 2. Any
					// hand with a five-card suit that outranks the opening has already returned
					// above, since 12 points also meets the 10-point test.
					for (int i=0; i<4; i++)
						if ((distribution.numCardsInSuit[i]>=5) && (hand.getPointsInSuit(distribution.suits[i]) >= 3))
							if (openingBid.isHigher(new Bid(distribution.suits[i],1)))
							{	// Returning the higher suit bid (higher and hard to respond to for opponents)
								return new Bid(distribution.suits[i], 2, getRule("OVER_NEWSUIT"));
							}                    
				}

            // Strong balanced hand, so bid no trump
			if (distribution.isBalanced() && points>=16 && points<=18 && hand.hasStoppers(openingBid.suit)) 
				return new Bid(Bid.NOTRUMP, 1, getRule("OVER_NT"));
			
			// Giving up on the bidding
			return new Bid(Bid.PASS);
			}
		}

	    // Method for analyzing an opening bid using a bid and the bidding state
		public Rule analyzeOpeningBid(Bid bid, BiddingState state)
		{
			// Only a no-trump opening in the state maps to a rule. Every other opening yields
			// null, so callers must check for null.
			if (state.openingBid.suit == Bid.NOTRUMP) return getRule("OPEN_NT");
			return null;
		}
	}
}
