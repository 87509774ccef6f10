/*
 * Holds one hand of up to 13 cards in a fixed array with a running count, and answers bidding
 * questions by summing card points and counting cards per suit. The point-band checks such as
 * isMinimum all go through inRange, which calls getPoints. Rule is a plain record of a bidding
 * rule with a type code, and it renders itself as numbered text.
 */
using System;

namespace BridgeBidder
{
	public class Hand
	{
		/// <summary>
		/// Only the first numCards slots hold cards, and they stay packed from index 0.
		/// </summary>
		public Card [] cards = new Card[13];
		public int numCards = 0;
		public Hand()
		{}

		public void addCard(Card c)
		{
			if (numCards==13)
				throw(new System.Exception("Attempting to add card to hand that already has 13 cards"));
			cards[numCards++] = c;
		}

		public void removeCard(Card c)
		{
			for (int i=0; i<numCards; i++)
			{
				if (cards[i].equals(c))
				{
					// Shifts every later card left by one slot, so no gap is left. Only the first
					// matching card is removed, and a card that is not found leaves the hand
					// unchanged.
					for (int j=i; j<numCards-1; j++)
					{
						cards[j] = cards[j+1];
					}
					numCards--;
					break;
				}
			}
		}

		public int getPoints()
		{
			int sum = 0;
			for (int i=0; i<numCards; i++)
				sum += cards[i].getPoints();
			return sum;
		}

		public int getPointsInSuit(int suit)
		{
			int sum = 0;
			for (int i=0; i<numCards; i++)
				if (cards[i].suit==suit)
					sum += cards[i].getPoints();
			return sum;
		}

		public int getNumCardsOfSuit(int suit)
		{
			int total = 0;
			for (int i=0; i<numCards; i++)
				if (cards[i].suit==suit)
					total ++;
			return total;
		}

		/// <summary>
		/// Returns the lowest suit index from 0 to 3 with exactly num cards, or -1. For a 5-4-3-1
		/// hand with num 3, it returns the index of the three-card suit.
		/// </summary>
		public int hasNumCardsOfSuit(int num)
		{
			for (int i=0; i<4; i++)
				if (getNumCardsOfSuit(i)==num)
					return i;
			return -1;
		}

		public bool inRange(int p1, int p2)
		{
			return (getPoints()>=p1) && (getPoints()<=p2);
		}

		public bool inRange(int p1)
		{
			// The upper bound of 40 turns this into an at-least check.
			return inRange(p1,40);
		}

		public bool isMinimum()
		{
			return inRange(13,15);
		}

		public bool isMedium()
		{
			return inRange(16,18);
		}

		public bool isMaximum()
		{
			return inRange(19,21);
		}

		public bool isLongStrongSuit(int suit)
		{
			return (getNumCardsOfSuit(suit)>=6) && (getPointsInSuit(suit)>=3);
		}

		public bool hasStoppers(int suit)
		{
			return (getPointsInSuit(suit)>=3);
		}

		public Distribution getDistribution()
		{
			return new Distribution(this);
		}

	}

	public class Rule
	{
		private int number;
		public string id; 

		public int type;
		/* 
		 * type:
		 * 0 - OPENING_BID
		 * 1 - RESPONSE_BID
		 * 2 - RESPONSE_NT_BID
		 * 3 - SECOND_BID
		 * 4 - SECOND_NT_BID
		 * 5 - THIRD_BID
		 * 6 - OVERCALL_BID
		 */

		public static int OPENING_BID = 0;
		public static int RESPONSE_BID = 1;
		public static int RESPONSE_NT_BID = 2;
		public static int SECOND_BID = 3;
		public static int SECOND_NT_BID = 4;
		public static int THIRD_BID = 5;
		public static int OVERCALL_BID = 6;

		public string title;
		public string info = null;

		public Rule() {}

		public Rule(string id, int number, int type, string title, string info)
		{
			this.id = id;
			this.number = number;
			this.type = type;
			this.title = title;
			this.info = info;
		}

		public string toString()
		{
			string S="";

			// The stored number is zero-based, so number 0 prints as "RULE 1:", then the
			// upper-cased title, a CRLF and the info.
			S += "RULE " + Convert.ToString(number+1) + ":" + title.ToUpper()
				+ "\r\n" + info;

			return S;
		}
	}
}
