/*
 * Numeric codes for city entries, with CZXXXX (-1) as the no-value marker. Numbers run from 1 to
 * 74 in listed order, and the last three entries take 75 to 77.
 */
using System;

namespace MivaLia.SelraLin
{
    /// <summary>
		/// The known City codes.
		/// </summary>
		[Serializable]
    public enum CityCode
		{
			CZXXXX = -1,

			CZ0110 = 1,

			CZ0209 = 2,         CZ020A = 3, CZ0211 = 4, CZ0212 = 5, CZ0213 = 6, CZ0214 = 7, CZ0215 = 8, CZ0216 = 9, CZ0217 = 10,CZ0218=11,             CZ021B=12, CZ021C=13,

			CZ0311=14,          CZ0312=15,  CZ0313=16,  CZ0314=17,  CZ0315=18,  CZ0316=19,  CZ0317=20,

			CZ0321=21,          CZ0322=22,  CZ0323=23,                          CZ0326=24,  CZ0327=25,

			CZ0411=26,          CZ0412=27,  CZ0413=28,

			CZ0421=29,          CZ0422=30,  CZ0423=31,  CZ0424=32,  CZ0425=33,  CZ0426=34,  CZ0427=35,

			CZ0511=36,          CZ0512=37,  CZ0513=38,  CZ0514=39,  

			CZ0521=40,          CZ0522=41,  CZ0523=42,  CZ0524=43,  CZ0525=44,  

			CZ0531=45,          CZ0532=46,  CZ0533=47,  CZ0534=48,  

			CZ0611=49,          CZ0612=50,  CZ0613=51,  CZ0614=52,  CZ0615=53,  

			CZ0621=54,          CZ0622=55,              CZ0624=56,  CZ0625=57,  CZ0626=58,  CZ0627=59,  

			CZ0711=60,          CZ0712=61,  CZ0713=62,  CZ0714=63,  CZ0715=64,  

			CZ0721=65,          CZ0722=66,  CZ0723=67,  CZ0724=68,  

			CZ0811=69,          CZ0812=70,  CZ0813=71,  CZ0814=72,  CZ0815=73,  CZ0816=74,

			/// <summary>
			/// CZ0623 is placed outside its group with the value 75, so numeric order differs from
			/// name order: CZ0622 is 55 and CZ0624 is 56.
			/// </summary>
			CZ0623 = 75,

			/// <summary>
			/// CZ0324 and CZ0325 follow the same pattern, at 76 and 77, while CZ0326 is 24.
			/// </summary>
			CZ0324 = 76,
			CZ0325 = 77
		}
}
