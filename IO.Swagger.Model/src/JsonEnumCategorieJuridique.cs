using System;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json.Linq;

namespace IO.Swagger.Model {
    /// <summary>
    /// Defines JsonEnumCategorieJuridique
    /// </summary>
    [JsonConverter(typeof(VelveRel.Base.Rest.TolerantEnumConverter))]
    public enum JsonEnumCategorieJuridique
    {
        /// <summary>
        /// Enum _1100 for 1100
        /// </summary>
        [EnumMember(Value = "1100")]
        _1100 = 1,
        
        /// <summary>
        /// Enum _1200 for 1200
        /// </summary>
        [EnumMember(Value = "1200")]
        _1200 = 2,
        
        /// <summary>
        /// Enum _1300 for 1300
        /// </summary>
        [EnumMember(Value = "1300")]
        _1300 = 3,
        
        /// <summary>
        /// Enum _1400 for 1400
        /// </summary>
        [EnumMember(Value = "1400")]
        _1400 = 4,
        
        /// <summary>
        /// Enum _1500 for 1500
        /// </summary>
        [EnumMember(Value = "1500")]
        _1500 = 5,
        
        /// <summary>
        /// Enum _1600 for 1600
        /// </summary>
        [EnumMember(Value = "1600")]
        _1600 = 6,
        
        /// <summary>
        /// Enum _1700 for 1700
        /// </summary>
        [EnumMember(Value = "1700")]
        _1700 = 7,
        
        /// <summary>
        /// Enum _1800 for 1800
        /// </summary>
        [EnumMember(Value = "1800")]
        _1800 = 8,
        
        /// <summary>
        /// Enum _1900 for 1900
        /// </summary>
        [EnumMember(Value = "1900")]
        _1900 = 9,
        
        /// <summary>
        /// Enum _2110 for 2110
        /// </summary>
        [EnumMember(Value = "2110")]
        _2110 = 10,
        
        /// <summary>
        /// Enum _2120 for 2120
        /// </summary>
        [EnumMember(Value = "2120")]
        _2120 = 11,
        
        /// <summary>
        /// Enum _2210 for 2210
        /// </summary>
        [EnumMember(Value = "2210")]
        _2210 = 12,
        
        /// <summary>
        /// Enum _2220 for 2220
        /// </summary>
        [EnumMember(Value = "2220")]
        _2220 = 13,
        
        /// <summary>
        /// Enum _2310 for 2310
        /// </summary>
        [EnumMember(Value = "2310")]
        _2310 = 14,
        
        /// <summary>
        /// Enum _2320 for 2320
        /// </summary>
        [EnumMember(Value = "2320")]
        _2320 = 15,
        
        /// <summary>
        /// Enum _2385 for 2385
        /// </summary>
        [EnumMember(Value = "2385")]
        _2385 = 16,
        
        /// <summary>
        /// Enum _2400 for 2400
        /// </summary>
        [EnumMember(Value = "2400")]
        _2400 = 17,
        
        /// <summary>
        /// Enum _2700 for 2700
        /// </summary>
        [EnumMember(Value = "2700")]
        _2700 = 18,
        
        /// <summary>
        /// Enum _2900 for 2900
        /// </summary>
        [EnumMember(Value = "2900")]
        _2900 = 19,
        
        /// <summary>
        /// Enum _3110 for 3110
        /// </summary>
        [EnumMember(Value = "3110")]
        _3110 = 20,
        
        /// <summary>
        /// Enum _3120 for 3120
        /// </summary>
        [EnumMember(Value = "3120")]
        _3120 = 21,
        
        /// <summary>
        /// Enum _3205 for 3205
        /// </summary>
        [EnumMember(Value = "3205")]
        _3205 = 22,
        
        /// <summary>
        /// Enum _3210 for 3210
        /// </summary>
        [EnumMember(Value = "3210")]
        _3210 = 23,
        
        /// <summary>
        /// Enum _3220 for 3220
        /// </summary>
        [EnumMember(Value = "3220")]
        _3220 = 24,
        
        /// <summary>
        /// Enum _3290 for 3290
        /// </summary>
        [EnumMember(Value = "3290")]
        _3290 = 25,
        
        /// <summary>
        /// Enum _4110 for 4110
        /// </summary>
        [EnumMember(Value = "4110")]
        _4110 = 26,
        
        /// <summary>
        /// Enum _4120 for 4120
        /// </summary>
        [EnumMember(Value = "4120")]
        _4120 = 27,
        
        /// <summary>
        /// Enum _4130 for 4130
        /// </summary>
        [EnumMember(Value = "4130")]
        _4130 = 28,
        
        /// <summary>
        /// Enum _4140 for 4140
        /// </summary>
        [EnumMember(Value = "4140")]
        _4140 = 29,
        
        /// <summary>
        /// Enum _4150 for 4150
        /// </summary>
        [EnumMember(Value = "4150")]
        _4150 = 30,
        
        /// <summary>
        /// Enum _4160 for 4160
        /// </summary>
        [EnumMember(Value = "4160")]
        _4160 = 31,
        
        /// <summary>
        /// Enum _5191 for 5191
        /// </summary>
        [EnumMember(Value = "5191")]
        _5191 = 32,
        
        /// <summary>
        /// Enum _5192 for 5192
        /// </summary>
        [EnumMember(Value = "5192")]
        _5192 = 33,
        
        /// <summary>
        /// Enum _5193 for 5193
        /// </summary>
        [EnumMember(Value = "5193")]
        _5193 = 34,
        
        /// <summary>
        /// Enum _5194 for 5194
        /// </summary>
        [EnumMember(Value = "5194")]
        _5194 = 35,
        
        /// <summary>
        /// Enum _5195 for 5195
        /// </summary>
        [EnumMember(Value = "5195")]
        _5195 = 36,
        
        /// <summary>
        /// Enum _5196 for 5196
        /// </summary>
        [EnumMember(Value = "5196")]
        _5196 = 37,
        
        /// <summary>
        /// Enum _5202 for 5202
        /// </summary>
        [EnumMember(Value = "5202")]
        _5202 = 38,
        
        /// <summary>
        /// Enum _5203 for 5203
        /// </summary>
        [EnumMember(Value = "5203")]
        _5203 = 39,
        
        /// <summary>
        /// Enum _5306 for 5306
        /// </summary>
        [EnumMember(Value = "5306")]
        _5306 = 40,
        
        /// <summary>
        /// Enum _5307 for 5307
        /// </summary>
        [EnumMember(Value = "5307")]
        _5307 = 41,
        
        /// <summary>
        /// Enum _5308 for 5308
        /// </summary>
        [EnumMember(Value = "5308")]
        _5308 = 42,
        
        /// <summary>
        /// Enum _5309 for 5309
        /// </summary>
        [EnumMember(Value = "5309")]
        _5309 = 43,
        
        /// <summary>
        /// Enum _5385 for 5385
        /// </summary>
        [EnumMember(Value = "5385")]
        _5385 = 44,
        
        /// <summary>
        /// Enum _5410 for 5410
        /// </summary>
        [EnumMember(Value = "5410")]
        _5410 = 45,
        
        /// <summary>
        /// Enum _5415 for 5415
        /// </summary>
        [EnumMember(Value = "5415")]
        _5415 = 46,
        
        /// <summary>
        /// Enum _5422 for 5422
        /// </summary>
        [EnumMember(Value = "5422")]
        _5422 = 47,
        
        /// <summary>
        /// Enum _5426 for 5426
        /// </summary>
        [EnumMember(Value = "5426")]
        _5426 = 48,
        
        /// <summary>
        /// Enum _5430 for 5430
        /// </summary>
        [EnumMember(Value = "5430")]
        _5430 = 49,
        
        /// <summary>
        /// Enum _5431 for 5431
        /// </summary>
        [EnumMember(Value = "5431")]
        _5431 = 50,
        
        /// <summary>
        /// Enum _5432 for 5432
        /// </summary>
        [EnumMember(Value = "5432")]
        _5432 = 51,
        
        /// <summary>
        /// Enum _5442 for 5442
        /// </summary>
        [EnumMember(Value = "5442")]
        _5442 = 52,
        
        /// <summary>
        /// Enum _5443 for 5443
        /// </summary>
        [EnumMember(Value = "5443")]
        _5443 = 53,
        
        /// <summary>
        /// Enum _5451 for 5451
        /// </summary>
        [EnumMember(Value = "5451")]
        _5451 = 54,
        
        /// <summary>
        /// Enum _5453 for 5453
        /// </summary>
        [EnumMember(Value = "5453")]
        _5453 = 55,
        
        /// <summary>
        /// Enum _5454 for 5454
        /// </summary>
        [EnumMember(Value = "5454")]
        _5454 = 56,
        
        /// <summary>
        /// Enum _5455 for 5455
        /// </summary>
        [EnumMember(Value = "5455")]
        _5455 = 57,
        
        /// <summary>
        /// Enum _5458 for 5458
        /// </summary>
        [EnumMember(Value = "5458")]
        _5458 = 58,
        
        /// <summary>
        /// Enum _5459 for 5459
        /// </summary>
        [EnumMember(Value = "5459")]
        _5459 = 59,
        
        /// <summary>
        /// Enum _5460 for 5460
        /// </summary>
        [EnumMember(Value = "5460")]
        _5460 = 60,
        
        /// <summary>
        /// Enum _5485 for 5485
        /// </summary>
        [EnumMember(Value = "5485")]
        _5485 = 61,
        
        /// <summary>
        /// Enum _5498 for 5498
        /// </summary>
        [EnumMember(Value = "5498")]
        _5498 = 62,
        
        /// <summary>
        /// Enum _5499 for 5499
        /// </summary>
        [EnumMember(Value = "5499")]
        _5499 = 63,
        
        /// <summary>
        /// Enum _5505 for 5505
        /// </summary>
        [EnumMember(Value = "5505")]
        _5505 = 64,
        
        /// <summary>
        /// Enum _5510 for 5510
        /// </summary>
        [EnumMember(Value = "5510")]
        _5510 = 65,
        
        /// <summary>
        /// Enum _5515 for 5515
        /// </summary>
        [EnumMember(Value = "5515")]
        _5515 = 66,
        
        /// <summary>
        /// Enum _5520 for 5520
        /// </summary>
        [EnumMember(Value = "5520")]
        _5520 = 67,
        
        /// <summary>
        /// Enum _5522 for 5522
        /// </summary>
        [EnumMember(Value = "5522")]
        _5522 = 68,
        
        /// <summary>
        /// Enum _5525 for 5525
        /// </summary>
        [EnumMember(Value = "5525")]
        _5525 = 69,
        
        /// <summary>
        /// Enum _5530 for 5530
        /// </summary>
        [EnumMember(Value = "5530")]
        _5530 = 70,
        
        /// <summary>
        /// Enum _5531 for 5531
        /// </summary>
        [EnumMember(Value = "5531")]
        _5531 = 71,
        
        /// <summary>
        /// Enum _5532 for 5532
        /// </summary>
        [EnumMember(Value = "5532")]
        _5532 = 72,
        
        /// <summary>
        /// Enum _5542 for 5542
        /// </summary>
        [EnumMember(Value = "5542")]
        _5542 = 73,
        
        /// <summary>
        /// Enum _5543 for 5543
        /// </summary>
        [EnumMember(Value = "5543")]
        _5543 = 74,
        
        /// <summary>
        /// Enum _5546 for 5546
        /// </summary>
        [EnumMember(Value = "5546")]
        _5546 = 75,
        
        /// <summary>
        /// Enum _5547 for 5547
        /// </summary>
        [EnumMember(Value = "5547")]
        _5547 = 76,
        
        /// <summary>
        /// Enum _5548 for 5548
        /// </summary>
        [EnumMember(Value = "5548")]
        _5548 = 77,
        
        /// <summary>
        /// Enum _5551 for 5551
        /// </summary>
        [EnumMember(Value = "5551")]
        _5551 = 78,
        
        /// <summary>
        /// Enum _5552 for 5552
        /// </summary>
        [EnumMember(Value = "5552")]
        _5552 = 79,
        
        /// <summary>
        /// Enum _5553 for 5553
        /// </summary>
        [EnumMember(Value = "5553")]
        _5553 = 80,
        
        /// <summary>
        /// Enum _5554 for 5554
        /// </summary>
        [EnumMember(Value = "5554")]
        _5554 = 81,
        
        /// <summary>
        /// Enum _5555 for 5555
        /// </summary>
        [EnumMember(Value = "5555")]
        _5555 = 82,
        
        /// <summary>
        /// Enum _5558 for 5558
        /// </summary>
        [EnumMember(Value = "5558")]
        _5558 = 83,
        
        /// <summary>
        /// Enum _5559 for 5559
        /// </summary>
        [EnumMember(Value = "5559")]
        _5559 = 84,
        
        /// <summary>
        /// Enum _5560 for 5560
        /// </summary>
        [EnumMember(Value = "5560")]
        _5560 = 85,
        
        /// <summary>
        /// Enum _5585 for 5585
        /// </summary>
        [EnumMember(Value = "5585")]
        _5585 = 86,
        
        /// <summary>
        /// Enum _5599 for 5599
        /// </summary>
        [EnumMember(Value = "5599")]
        _5599 = 87,
        
        /// <summary>
        /// Enum _5605 for 5605
        /// </summary>
        [EnumMember(Value = "5605")]
        _5605 = 88,
        
        /// <summary>
        /// Enum _5610 for 5610
        /// </summary>
        [EnumMember(Value = "5610")]
        _5610 = 89,
        
        /// <summary>
        /// Enum _5615 for 5615
        /// </summary>
        [EnumMember(Value = "5615")]
        _5615 = 90,
        
        /// <summary>
        /// Enum _5620 for 5620
        /// </summary>
        [EnumMember(Value = "5620")]
        _5620 = 91,
        
        /// <summary>
        /// Enum _5622 for 5622
        /// </summary>
        [EnumMember(Value = "5622")]
        _5622 = 92,
        
        /// <summary>
        /// Enum _5625 for 5625
        /// </summary>
        [EnumMember(Value = "5625")]
        _5625 = 93,
        
        /// <summary>
        /// Enum _5630 for 5630
        /// </summary>
        [EnumMember(Value = "5630")]
        _5630 = 94,
        
        /// <summary>
        /// Enum _5631 for 5631
        /// </summary>
        [EnumMember(Value = "5631")]
        _5631 = 95,
        
        /// <summary>
        /// Enum _5632 for 5632
        /// </summary>
        [EnumMember(Value = "5632")]
        _5632 = 96,
        
        /// <summary>
        /// Enum _5642 for 5642
        /// </summary>
        [EnumMember(Value = "5642")]
        _5642 = 97,
        
        /// <summary>
        /// Enum _5643 for 5643
        /// </summary>
        [EnumMember(Value = "5643")]
        _5643 = 98,
        
        /// <summary>
        /// Enum _5646 for 5646
        /// </summary>
        [EnumMember(Value = "5646")]
        _5646 = 99,
        
        /// <summary>
        /// Enum _5647 for 5647
        /// </summary>
        [EnumMember(Value = "5647")]
        _5647 = 100,
        
        /// <summary>
        /// Enum _5648 for 5648
        /// </summary>
        [EnumMember(Value = "5648")]
        _5648 = 101,
        
        /// <summary>
        /// Enum _5651 for 5651
        /// </summary>
        [EnumMember(Value = "5651")]
        _5651 = 102,
        
        /// <summary>
        /// Enum _5652 for 5652
        /// </summary>
        [EnumMember(Value = "5652")]
        _5652 = 103,
        
        /// <summary>
        /// Enum _5653 for 5653
        /// </summary>
        [EnumMember(Value = "5653")]
        _5653 = 104,
        
        /// <summary>
        /// Enum _5654 for 5654
        /// </summary>
        [EnumMember(Value = "5654")]
        _5654 = 105,
        
        /// <summary>
        /// Enum _5655 for 5655
        /// </summary>
        [EnumMember(Value = "5655")]
        _5655 = 106,
        
        /// <summary>
        /// Enum _5658 for 5658
        /// </summary>
        [EnumMember(Value = "5658")]
        _5658 = 107,
        
        /// <summary>
        /// Enum _5659 for 5659
        /// </summary>
        [EnumMember(Value = "5659")]
        _5659 = 108,
        
        /// <summary>
        /// Enum _5660 for 5660
        /// </summary>
        [EnumMember(Value = "5660")]
        _5660 = 109,
        
        /// <summary>
        /// Enum _5685 for 5685
        /// </summary>
        [EnumMember(Value = "5685")]
        _5685 = 110,
        
        /// <summary>
        /// Enum _5699 for 5699
        /// </summary>
        [EnumMember(Value = "5699")]
        _5699 = 111,
        
        /// <summary>
        /// Enum _5710 for 5710
        /// </summary>
        [EnumMember(Value = "5710")]
        _5710 = 112,
        
        /// <summary>
        /// Enum _5720 for 5720
        /// </summary>
        [EnumMember(Value = "5720")]
        _5720 = 113,
        
        /// <summary>
        /// Enum _5785 for 5785
        /// </summary>
        [EnumMember(Value = "5785")]
        _5785 = 114,
        
        /// <summary>
        /// Enum _5800 for 5800
        /// </summary>
        [EnumMember(Value = "5800")]
        _5800 = 115,
        
        /// <summary>
        /// Enum _6100 for 6100
        /// </summary>
        [EnumMember(Value = "6100")]
        _6100 = 116,
        
        /// <summary>
        /// Enum _6210 for 6210
        /// </summary>
        [EnumMember(Value = "6210")]
        _6210 = 117,
        
        /// <summary>
        /// Enum _6220 for 6220
        /// </summary>
        [EnumMember(Value = "6220")]
        _6220 = 118,
        
        /// <summary>
        /// Enum _6316 for 6316
        /// </summary>
        [EnumMember(Value = "6316")]
        _6316 = 119,
        
        /// <summary>
        /// Enum _6317 for 6317
        /// </summary>
        [EnumMember(Value = "6317")]
        _6317 = 120,
        
        /// <summary>
        /// Enum _6318 for 6318
        /// </summary>
        [EnumMember(Value = "6318")]
        _6318 = 121,
        
        /// <summary>
        /// Enum _6411 for 6411
        /// </summary>
        [EnumMember(Value = "6411")]
        _6411 = 122,
        
        /// <summary>
        /// Enum _6521 for 6521
        /// </summary>
        [EnumMember(Value = "6521")]
        _6521 = 123,
        
        /// <summary>
        /// Enum _6532 for 6532
        /// </summary>
        [EnumMember(Value = "6532")]
        _6532 = 124,
        
        /// <summary>
        /// Enum _6533 for 6533
        /// </summary>
        [EnumMember(Value = "6533")]
        _6533 = 125,
        
        /// <summary>
        /// Enum _6534 for 6534
        /// </summary>
        [EnumMember(Value = "6534")]
        _6534 = 126,
        
        /// <summary>
        /// Enum _6535 for 6535
        /// </summary>
        [EnumMember(Value = "6535")]
        _6535 = 127,
        
        /// <summary>
        /// Enum _6536 for 6536
        /// </summary>
        [EnumMember(Value = "6536")]
        _6536 = 128,
        
        /// <summary>
        /// Enum _6537 for 6537
        /// </summary>
        [EnumMember(Value = "6537")]
        _6537 = 129,
        
        /// <summary>
        /// Enum _6538 for 6538
        /// </summary>
        [EnumMember(Value = "6538")]
        _6538 = 130,
        
        /// <summary>
        /// Enum _6539 for 6539
        /// </summary>
        [EnumMember(Value = "6539")]
        _6539 = 131,
        
        /// <summary>
        /// Enum _6540 for 6540
        /// </summary>
        [EnumMember(Value = "6540")]
        _6540 = 132,
        
        /// <summary>
        /// Enum _6541 for 6541
        /// </summary>
        [EnumMember(Value = "6541")]
        _6541 = 133,
        
        /// <summary>
        /// Enum _6542 for 6542
        /// </summary>
        [EnumMember(Value = "6542")]
        _6542 = 134,
        
        /// <summary>
        /// Enum _6543 for 6543
        /// </summary>
        [EnumMember(Value = "6543")]
        _6543 = 135,
        
        /// <summary>
        /// Enum _6551 for 6551
        /// </summary>
        [EnumMember(Value = "6551")]
        _6551 = 136,
        
        /// <summary>
        /// Enum _6554 for 6554
        /// </summary>
        [EnumMember(Value = "6554")]
        _6554 = 137,
        
        /// <summary>
        /// Enum _6558 for 6558
        /// </summary>
        [EnumMember(Value = "6558")]
        _6558 = 138,
        
        /// <summary>
        /// Enum _6560 for 6560
        /// </summary>
        [EnumMember(Value = "6560")]
        _6560 = 139,
        
        /// <summary>
        /// Enum _6561 for 6561
        /// </summary>
        [EnumMember(Value = "6561")]
        _6561 = 140,
        
        /// <summary>
        /// Enum _6562 for 6562
        /// </summary>
        [EnumMember(Value = "6562")]
        _6562 = 141,
        
        /// <summary>
        /// Enum _6563 for 6563
        /// </summary>
        [EnumMember(Value = "6563")]
        _6563 = 142,
        
        /// <summary>
        /// Enum _6564 for 6564
        /// </summary>
        [EnumMember(Value = "6564")]
        _6564 = 143,
        
        /// <summary>
        /// Enum _6565 for 6565
        /// </summary>
        [EnumMember(Value = "6565")]
        _6565 = 144,
        
        /// <summary>
        /// Enum _6566 for 6566
        /// </summary>
        [EnumMember(Value = "6566")]
        _6566 = 145,
        
        /// <summary>
        /// Enum _6567 for 6567
        /// </summary>
        [EnumMember(Value = "6567")]
        _6567 = 146,
        
        /// <summary>
        /// Enum _6568 for 6568
        /// </summary>
        [EnumMember(Value = "6568")]
        _6568 = 147,
        
        /// <summary>
        /// Enum _6569 for 6569
        /// </summary>
        [EnumMember(Value = "6569")]
        _6569 = 148,
        
        /// <summary>
        /// Enum _6571 for 6571
        /// </summary>
        [EnumMember(Value = "6571")]
        _6571 = 149,
        
        /// <summary>
        /// Enum _6572 for 6572
        /// </summary>
        [EnumMember(Value = "6572")]
        _6572 = 150,
        
        /// <summary>
        /// Enum _6573 for 6573
        /// </summary>
        [EnumMember(Value = "6573")]
        _6573 = 151,
        
        /// <summary>
        /// Enum _6574 for 6574
        /// </summary>
        [EnumMember(Value = "6574")]
        _6574 = 152,
        
        /// <summary>
        /// Enum _6575 for 6575
        /// </summary>
        [EnumMember(Value = "6575")]
        _6575 = 153,
        
        /// <summary>
        /// Enum _6576 for 6576
        /// </summary>
        [EnumMember(Value = "6576")]
        _6576 = 154,
        
        /// <summary>
        /// Enum _6577 for 6577
        /// </summary>
        [EnumMember(Value = "6577")]
        _6577 = 155,
        
        /// <summary>
        /// Enum _6578 for 6578
        /// </summary>
        [EnumMember(Value = "6578")]
        _6578 = 156,
        
        /// <summary>
        /// Enum _6585 for 6585
        /// </summary>
        [EnumMember(Value = "6585")]
        _6585 = 157,
        
        /// <summary>
        /// Enum _6588 for 6588
        /// </summary>
        [EnumMember(Value = "6588")]
        _6588 = 158,
        
        /// <summary>
        /// Enum _6589 for 6589
        /// </summary>
        [EnumMember(Value = "6589")]
        _6589 = 159,
        
        /// <summary>
        /// Enum _6595 for 6595
        /// </summary>
        [EnumMember(Value = "6595")]
        _6595 = 160,
        
        /// <summary>
        /// Enum _6596 for 6596
        /// </summary>
        [EnumMember(Value = "6596")]
        _6596 = 161,
        
        /// <summary>
        /// Enum _6597 for 6597
        /// </summary>
        [EnumMember(Value = "6597")]
        _6597 = 162,
        
        /// <summary>
        /// Enum _6598 for 6598
        /// </summary>
        [EnumMember(Value = "6598")]
        _6598 = 163,
        
        /// <summary>
        /// Enum _6599 for 6599
        /// </summary>
        [EnumMember(Value = "6599")]
        _6599 = 164,
        
        /// <summary>
        /// Enum _6901 for 6901
        /// </summary>
        [EnumMember(Value = "6901")]
        _6901 = 165,
        
        /// <summary>
        /// Enum _7111 for 7111
        /// </summary>
        [EnumMember(Value = "7111")]
        _7111 = 166,
        
        /// <summary>
        /// Enum _7112 for 7112
        /// </summary>
        [EnumMember(Value = "7112")]
        _7112 = 167,
        
        /// <summary>
        /// Enum _7113 for 7113
        /// </summary>
        [EnumMember(Value = "7113")]
        _7113 = 168,
        
        /// <summary>
        /// Enum _7120 for 7120
        /// </summary>
        [EnumMember(Value = "7120")]
        _7120 = 169,
        
        /// <summary>
        /// Enum _7150 for 7150
        /// </summary>
        [EnumMember(Value = "7150")]
        _7150 = 170,
        
        /// <summary>
        /// Enum _7160 for 7160
        /// </summary>
        [EnumMember(Value = "7160")]
        _7160 = 171,
        
        /// <summary>
        /// Enum _7171 for 7171
        /// </summary>
        [EnumMember(Value = "7171")]
        _7171 = 172,
        
        /// <summary>
        /// Enum _7172 for 7172
        /// </summary>
        [EnumMember(Value = "7172")]
        _7172 = 173,
        
        /// <summary>
        /// Enum _7179 for 7179
        /// </summary>
        [EnumMember(Value = "7179")]
        _7179 = 174,
        
        /// <summary>
        /// Enum _7190 for 7190
        /// </summary>
        [EnumMember(Value = "7190")]
        _7190 = 175,
        
        /// <summary>
        /// Enum _7210 for 7210
        /// </summary>
        [EnumMember(Value = "7210")]
        _7210 = 176,
        
        /// <summary>
        /// Enum _7220 for 7220
        /// </summary>
        [EnumMember(Value = "7220")]
        _7220 = 177,
        
        /// <summary>
        /// Enum _7225 for 7225
        /// </summary>
        [EnumMember(Value = "7225")]
        _7225 = 178,
        
        /// <summary>
        /// Enum _7229 for 7229
        /// </summary>
        [EnumMember(Value = "7229")]
        _7229 = 179,
        
        /// <summary>
        /// Enum _7230 for 7230
        /// </summary>
        [EnumMember(Value = "7230")]
        _7230 = 180,
        
        /// <summary>
        /// Enum _7312 for 7312
        /// </summary>
        [EnumMember(Value = "7312")]
        _7312 = 181,
        
        /// <summary>
        /// Enum _7313 for 7313
        /// </summary>
        [EnumMember(Value = "7313")]
        _7313 = 182,
        
        /// <summary>
        /// Enum _7314 for 7314
        /// </summary>
        [EnumMember(Value = "7314")]
        _7314 = 183,
        
        /// <summary>
        /// Enum _7321 for 7321
        /// </summary>
        [EnumMember(Value = "7321")]
        _7321 = 184,
        
        /// <summary>
        /// Enum _7322 for 7322
        /// </summary>
        [EnumMember(Value = "7322")]
        _7322 = 185,
        
        /// <summary>
        /// Enum _7323 for 7323
        /// </summary>
        [EnumMember(Value = "7323")]
        _7323 = 186,
        
        /// <summary>
        /// Enum _7331 for 7331
        /// </summary>
        [EnumMember(Value = "7331")]
        _7331 = 187,
        
        /// <summary>
        /// Enum _7341 for 7341
        /// </summary>
        [EnumMember(Value = "7341")]
        _7341 = 188,
        
        /// <summary>
        /// Enum _7342 for 7342
        /// </summary>
        [EnumMember(Value = "7342")]
        _7342 = 189,
        
        /// <summary>
        /// Enum _7343 for 7343
        /// </summary>
        [EnumMember(Value = "7343")]
        _7343 = 190,
        
        /// <summary>
        /// Enum _7345 for 7345
        /// </summary>
        [EnumMember(Value = "7345")]
        _7345 = 191,
        
        /// <summary>
        /// Enum _7346 for 7346
        /// </summary>
        [EnumMember(Value = "7346")]
        _7346 = 192,
        
        /// <summary>
        /// Enum _7347 for 7347
        /// </summary>
        [EnumMember(Value = "7347")]
        _7347 = 193,
        
        /// <summary>
        /// Enum _7348 for 7348
        /// </summary>
        [EnumMember(Value = "7348")]
        _7348 = 194,
        
        /// <summary>
        /// Enum _7349 for 7349
        /// </summary>
        [EnumMember(Value = "7349")]
        _7349 = 195,
        
        /// <summary>
        /// Enum _7351 for 7351
        /// </summary>
        [EnumMember(Value = "7351")]
        _7351 = 196,
        
        /// <summary>
        /// Enum _7352 for 7352
        /// </summary>
        [EnumMember(Value = "7352")]
        _7352 = 197,
        
        /// <summary>
        /// Enum _7353 for 7353
        /// </summary>
        [EnumMember(Value = "7353")]
        _7353 = 198,
        
        /// <summary>
        /// Enum _7354 for 7354
        /// </summary>
        [EnumMember(Value = "7354")]
        _7354 = 199,
        
        /// <summary>
        /// Enum _7355 for 7355
        /// </summary>
        [EnumMember(Value = "7355")]
        _7355 = 200,
        
        /// <summary>
        /// Enum _7356 for 7356
        /// </summary>
        [EnumMember(Value = "7356")]
        _7356 = 201,
        
        /// <summary>
        /// Enum _7361 for 7361
        /// </summary>
        [EnumMember(Value = "7361")]
        _7361 = 202,
        
        /// <summary>
        /// Enum _7362 for 7362
        /// </summary>
        [EnumMember(Value = "7362")]
        _7362 = 203,
        
        /// <summary>
        /// Enum _7363 for 7363
        /// </summary>
        [EnumMember(Value = "7363")]
        _7363 = 204,
        
        /// <summary>
        /// Enum _7364 for 7364
        /// </summary>
        [EnumMember(Value = "7364")]
        _7364 = 205,
        
        /// <summary>
        /// Enum _7365 for 7365
        /// </summary>
        [EnumMember(Value = "7365")]
        _7365 = 206,
        
        /// <summary>
        /// Enum _7366 for 7366
        /// </summary>
        [EnumMember(Value = "7366")]
        _7366 = 207,
        
        /// <summary>
        /// Enum _7371 for 7371
        /// </summary>
        [EnumMember(Value = "7371")]
        _7371 = 208,
        
        /// <summary>
        /// Enum _7372 for 7372
        /// </summary>
        [EnumMember(Value = "7372")]
        _7372 = 209,
        
        /// <summary>
        /// Enum _7373 for 7373
        /// </summary>
        [EnumMember(Value = "7373")]
        _7373 = 210,
        
        /// <summary>
        /// Enum _7378 for 7378
        /// </summary>
        [EnumMember(Value = "7378")]
        _7378 = 211,
        
        /// <summary>
        /// Enum _7379 for 7379
        /// </summary>
        [EnumMember(Value = "7379")]
        _7379 = 212,
        
        /// <summary>
        /// Enum _7381 for 7381
        /// </summary>
        [EnumMember(Value = "7381")]
        _7381 = 213,
        
        /// <summary>
        /// Enum _7382 for 7382
        /// </summary>
        [EnumMember(Value = "7382")]
        _7382 = 214,
        
        /// <summary>
        /// Enum _7383 for 7383
        /// </summary>
        [EnumMember(Value = "7383")]
        _7383 = 215,
        
        /// <summary>
        /// Enum _7384 for 7384
        /// </summary>
        [EnumMember(Value = "7384")]
        _7384 = 216,
        
        /// <summary>
        /// Enum _7385 for 7385
        /// </summary>
        [EnumMember(Value = "7385")]
        _7385 = 217,
        
        /// <summary>
        /// Enum _7389 for 7389
        /// </summary>
        [EnumMember(Value = "7389")]
        _7389 = 218,
        
        /// <summary>
        /// Enum _7410 for 7410
        /// </summary>
        [EnumMember(Value = "7410")]
        _7410 = 219,
        
        /// <summary>
        /// Enum _7430 for 7430
        /// </summary>
        [EnumMember(Value = "7430")]
        _7430 = 220,
        
        /// <summary>
        /// Enum _7450 for 7450
        /// </summary>
        [EnumMember(Value = "7450")]
        _7450 = 221,
        
        /// <summary>
        /// Enum _7470 for 7470
        /// </summary>
        [EnumMember(Value = "7470")]
        _7470 = 222,
        
        /// <summary>
        /// Enum _7490 for 7490
        /// </summary>
        [EnumMember(Value = "7490")]
        _7490 = 223,
        
        /// <summary>
        /// Enum _8110 for 8110
        /// </summary>
        [EnumMember(Value = "8110")]
        _8110 = 224,
        
        /// <summary>
        /// Enum _8120 for 8120
        /// </summary>
        [EnumMember(Value = "8120")]
        _8120 = 225,
        
        /// <summary>
        /// Enum _8130 for 8130
        /// </summary>
        [EnumMember(Value = "8130")]
        _8130 = 226,
        
        /// <summary>
        /// Enum _8140 for 8140
        /// </summary>
        [EnumMember(Value = "8140")]
        _8140 = 227,
        
        /// <summary>
        /// Enum _8150 for 8150
        /// </summary>
        [EnumMember(Value = "8150")]
        _8150 = 228,
        
        /// <summary>
        /// Enum _8160 for 8160
        /// </summary>
        [EnumMember(Value = "8160")]
        _8160 = 229,
        
        /// <summary>
        /// Enum _8170 for 8170
        /// </summary>
        [EnumMember(Value = "8170")]
        _8170 = 230,
        
        /// <summary>
        /// Enum _8190 for 8190
        /// </summary>
        [EnumMember(Value = "8190")]
        _8190 = 231,
        
        /// <summary>
        /// Enum _8210 for 8210
        /// </summary>
        [EnumMember(Value = "8210")]
        _8210 = 232,
        
        /// <summary>
        /// Enum _8250 for 8250
        /// </summary>
        [EnumMember(Value = "8250")]
        _8250 = 233,
        
        /// <summary>
        /// Enum _8290 for 8290
        /// </summary>
        [EnumMember(Value = "8290")]
        _8290 = 234,
        
        /// <summary>
        /// Enum _8310 for 8310
        /// </summary>
        [EnumMember(Value = "8310")]
        _8310 = 235,
        
        /// <summary>
        /// Enum _8311 for 8311
        /// </summary>
        [EnumMember(Value = "8311")]
        _8311 = 236,
        
        /// <summary>
        /// Enum _8410 for 8410
        /// </summary>
        [EnumMember(Value = "8410")]
        _8410 = 237,
        
        /// <summary>
        /// Enum _8420 for 8420
        /// </summary>
        [EnumMember(Value = "8420")]
        _8420 = 238,
        
        /// <summary>
        /// Enum _8450 for 8450
        /// </summary>
        [EnumMember(Value = "8450")]
        _8450 = 239,
        
        /// <summary>
        /// Enum _8470 for 8470
        /// </summary>
        [EnumMember(Value = "8470")]
        _8470 = 240,
        
        /// <summary>
        /// Enum _8490 for 8490
        /// </summary>
        [EnumMember(Value = "8490")]
        _8490 = 241,
        
        /// <summary>
        /// Enum _9110 for 9110
        /// </summary>
        [EnumMember(Value = "9110")]
        _9110 = 242,
        
        /// <summary>
        /// Enum _9150 for 9150
        /// </summary>
        [EnumMember(Value = "9150")]
        _9150 = 243,
        
        /// <summary>
        /// Enum _9210 for 9210
        /// </summary>
        [EnumMember(Value = "9210")]
        _9210 = 244,
        
        /// <summary>
        /// Enum _9220 for 9220
        /// </summary>
        [EnumMember(Value = "9220")]
        _9220 = 245,
        
        /// <summary>
        /// Enum _9221 for 9221
        /// </summary>
        [EnumMember(Value = "9221")]
        _9221 = 246,
        
        /// <summary>
        /// Enum _9222 for 9222
        /// </summary>
        [EnumMember(Value = "9222")]
        _9222 = 247,
        
        /// <summary>
        /// Enum _9223 for 9223
        /// </summary>
        [EnumMember(Value = "9223")]
        _9223 = 248,
        
        /// <summary>
        /// Enum _9230 for 9230
        /// </summary>
        [EnumMember(Value = "9230")]
        _9230 = 249,
        
        /// <summary>
        /// Enum _9240 for 9240
        /// </summary>
        [EnumMember(Value = "9240")]
        _9240 = 250,
        
        /// <summary>
        /// Enum _9260 for 9260
        /// </summary>
        [EnumMember(Value = "9260")]
        _9260 = 251,
        
        /// <summary>
        /// Enum _9300 for 9300
        /// </summary>
        [EnumMember(Value = "9300")]
        _9300 = 252,
        
        /// <summary>
        /// Enum _9900 for 9900
        /// </summary>
        [EnumMember(Value = "9900")]
        _9900 = 253,
        
        /// <summary>
        /// Enum _9970 for 9970
        /// </summary>
        [EnumMember(Value = "9970")]
        _9970 = 254

    }

}
