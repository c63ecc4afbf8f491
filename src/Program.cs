using System;

namespace CulminatingAssignment
{
    /// <summary>
    /// Console dungeon game. All state is static and shared. Every table is indexed by room number
    /// minus one, so rooms 1 to 10 map to slots 0 to 9.
    /// </summary>
    class Program
    {
        //Initializing variables
        private static string[] itemsInventory = new string[TOTAL_NUMBER_OF_ROOMS];

        /// <summary>
        /// Slot n is the item picked up on entering room n+1. The entry in slot 9 is only ever
        /// placed by Room10(), never by the general room code.
        /// </summary>
        private static string[] itemList = new string[TOTAL_NUMBER_OF_ROOMS];

        /// <summary>
        /// Slot n is the item that works in room n+3. Rooms 1 and 2 have no usable item, so room 3
        /// checks slot 0 and room 9 checks slot 6.
        /// </summary>
        private static string[] itemToBeUsed = new string[TOTAL_NUMBER_OF_ROOMS];

        /// <summary>
        /// Kept in step with itemToBeUsed: slot n is the text shown when itemToBeUsed[n] is used in
        /// room n+3.
        /// </summary>
        private static string[] itemResult = new string[TOTAL_NUMBER_OF_ROOMS];

        private static string itemUsed;

        private static int inventorySize = 0;
      
        /// <summary>
        /// Index into weaponNames and weaponStats. It starts at 0 (the stick, 2 damage).
        /// </summary>
        private static int weapon = 0;

        private static string[] monsterNames = new string[TOTAL_NUMBER_OF_ROOMS];

        const int MAX_HEALTH = 20;

        const int BASE_MONSTER_HEALTH = 10;

        const int MONSTER_ATTACK = 4;

        /// <summary>
        /// Reset to MAX_HEALTH at the start of every battle, so damage never carries over between
        /// rooms.
        /// </summary>
        private static int health = MAX_HEALTH;

        /// <summary>
        /// Runs from 1 to 11. Winning the room 10 battle pushes it to 11, which ends the loop in
        /// Main.
        /// </summary>
        private static int roomNumber = 1;

        const int TOTAL_NUMBER_OF_ROOMS = 10;

        private static string[] stories = new string[TOTAL_NUMBER_OF_ROOMS];

        private static string[] weaponNames = new string[TOTAL_NUMBER_OF_ROOMS];

        /// <summary>
        /// Every weapon below the last one gives 2 damage per index step, up to 18 for the dagger
        /// of sacrifice. The last value is far above the 999 health of the final boss, so that
        /// weapon wins in one hit.
        /// </summary>
        private static int[] weaponStats = new int[TOTAL_NUMBER_OF_ROOMS];
        static void Main(string[] args)//This funciton is the core funciton of the program. It calls all the needed functions then ends the program
        {
            // All tables must be filled before the loop starts, because every room reads them by
            // index.
            SetupItemList();

            SetupItemToBeUsed();

            SetupMonsterNames();

            SetupWeaponNames();

            SetupWeaponStats();

            SetupStories();

            SetupItemResult();

            Console.WriteLine("Welcome to GenericRPG.com \r\nBe prepared to explore the depths of the dungeon and fight your way to victory!" +
                "\r\nPick up new weapons and items to unlock the secrets of the dungeon\r\nHere is a stick to begin your adventure!");

            // Nothing sets this to false, so the loop below ends only on room count or health.
            bool playing = true;
            //This is the loop that runs the entire game until the end is reached or user fails
            do
            {
                //This is the main interface of the game
                GameInterface();

            } while (playing && roomNumber <= TOTAL_NUMBER_OF_ROOMS && health > 0);

        }
        /// <summary>
        /// Uses SetupItemList() to put together a list of items that players can encounter in the dungeon
        /// </summary>
        private static void SetupItemList()
        {
            itemList[0] = "rock";

            itemList[1] = "green cookie";

            itemList[2] = "block of iron";

            itemList[3] = "torch";

            itemList[4] = "gold coin";

            itemList[5] = "rope";

            itemList[6] = "horn";

            itemList[7] = "shrinking potion";

            itemList[8] = "vile of water";

            itemList[9] = "mysterious talisman";
            
        }
        //Items that will be used in the dungeon
        /// <summary>
        /// Use SetupItemToBeUsed() to setup a list of the items that will be used in the Dungeon
        /// </summary>
        private static void SetupItemToBeUsed()
        {
            itemToBeUsed[0] = "rock";

            itemToBeUsed[1] = "green cookie";

            itemToBeUsed[2] = "torch";

            itemToBeUsed[3] = "gold coin";

            itemToBeUsed[4] = "rope";

            itemToBeUsed[5] = "horn";

            itemToBeUsed[6] = "shrinking potion";

        }
        //Results of using the items in the dungeon
        /// <summary>
        /// Use SetupItemResult() to setup the result of using the items
        /// </summary>
        private static void SetupItemResult()
        {
            itemResult[0] = "The glass box shattered. You found a spiked club!";

            itemResult[1] = "You ate one bite of the cookie. The cookie gave you special vision that lets you see a chest. You discover a shiny long sword!";

            itemResult[2] = "The dark area of the room has been illuminated. You found a warhammer!";

            itemResult[3] = "The goblin eagerly took the coin. You found a morningstar! You then kill the goblin with the mace and get the coin back.";

            itemResult[4] = "You climb down the pit. You found a dark spear!";

            itemResult[5] = "The magical horn shatters the wall of rock. You found a shock whip";

            itemResult[6] = "You crawled through the tunnel and found the dagger of sacrifice! You then crawl out, and the potion fades away.";
        }

        /// <summary>
        /// Use SetupMonsterNames() to setup the monsters the user can face in the dungeon
        /// </summary>
        private static void SetupMonsterNames()
        {
            monsterNames[0] = "mutant rat";

            monsterNames[1] = "skeleton warrior";

            monsterNames[2] = "giant spider";

            monsterNames[3] = "man-wolf";

            monsterNames[4] = "ice dragon";

            monsterNames[5] = "wraith";

            monsterNames[6] = "obsidian golem";

            monsterNames[7] = "lightning elemental";

            monsterNames[8] = "cthulu";

            monsterNames[9] = "ultimate anime god of life and death";
        }

        /// <summary>
        /// Use SetupWeaponNames() to setup what the weapons are
        /// </summary>
        private static void SetupWeaponNames()
        {
            weaponNames[0] = "stick";

            weaponNames[1] = "dagger";

            weaponNames[2] = "spiked club";

            weaponNames[3] = "long sword";

            weaponNames[4] = "warhammer";

            weaponNames[5] = "morningstar";

            weaponNames[6] = "dark spear";

            weaponNames[7] = "shock whip";

            weaponNames[8] = "dagger of sacrifice";

            weaponNames[9] = "ultimate sword";

        }
        /// <summary>
        /// Use SetupWeaponStats() to setup the weapon stats
        /// </summary>
        private static void SetupWeaponStats()
        {
            weaponStats[0] = 2;

            weaponStats[1] = 4;

            weaponStats[2] = 6;

            weaponStats[3] = 8;

            weaponStats[4] = 10;

            weaponStats[5] = 12;

            weaponStats[6] = 14;

            weaponStats[7] = 16;

            weaponStats[8] = 18;

            weaponStats[9] = 9001;

        }
        /// <summary>
        /// Use SetupStories() to setup the narration of the rooms in the dungeon
        /// </summary>
        private static void SetupStories()
        {
            stories[0] = "Welcome to the first room! (Every time you enter a new room you can open your inventory and attempt to use an item) The room is cold and damp. " +
                "There is a large black object that appears to be moving at the other side of the room.";

            stories[1] = "You enter the second room. There is a skeleton on the floor. Dark mist floats around the skeleton.";

            stories[2] = "You enter the third room. There is a glass box that you can't seem to break with your fist. You see a bunch of very large cobwebs among the ceiling.";

            stories[3] = "You enter the fourth room. The room is so big and empty. If only there was something that could let you see what's really there. You also hear a loud howl";

            stories[4] = "You enter the fifth room. The room is mostly illuminated, but a corner of the room is pitch black. You feel a chilly aura.";

            stories[5] = "You enter the sixth room. There is a small goblin off to the side of the room. He's holding something large and shiny, but he won't give it to you. You also feel a dark and spooky presence.";

            stories[6] = "You enter the seventh room. There is a deep dark pit to your right. Ahead of you is a large abnormally-shaped pile of obsidian.";

            stories[7] = "You enter the eighth room. There is a relatively thin wall of rock to your left. Your hair sticks up.";

            stories[8] = "You enter the ninth room. There is a very small tunnel that only an ant can fit through. Muttering voices fill your head.";

            stories[9] = "You enter the tenth and final room. There is a golden case in the middle of the room that contains an extremely shiny sword.";


        }

        /// <summary>
        /// Use Battle() to trigger a battle with the monster. This is the core battle mechanic of the game
        /// </summary>
        private static void Battle()//Once the game starts, this function triggers to fight the monster
        {
            // Shows the monster of the current room. roomNumber is only raised after this battle
            // is won.
            Console.WriteLine("The " + monsterNames[roomNumber - 1] + " appeared");

            health = MAX_HEALTH;

            int monsterHealth;

            //Final boss health
            if (roomNumber == TOTAL_NUMBER_OF_ROOMS)
            {
                // This cannot be beaten without the ultimate sword. With the best other weapon
                // (18) the player hits 5 times before 20 health falls to 0 at 4 damage per turn.
                // That is 90 damage against 999.
                monsterHealth = 999;
            }
            //All other monsters
            else
            {
                // This grows with the room. For example, room 5 gives 50 health, which takes 5
                // hits with the warhammer (10) or 25 with the stick (2).
                monsterHealth = BASE_MONSTER_HEALTH * roomNumber;
            }

            Console.WriteLine("You have " + health + " health");

            Console.WriteLine("The " + monsterNames[roomNumber - 1] + " has " + monsterHealth + " health");

            bool battle;

            do
            {

                Console.WriteLine("\r\n");

                // The player always strikes first. A killing blow ends the fight before the
                // monster can hit back.
                monsterHealth = CalculateEnemyHealth(monsterHealth);

                if (monsterHealth <= 0)//Loop is now broken if monster dies
                {
                    // Clamped so an overkill never leaves a negative value.
                    monsterHealth = 0;

                    Console.WriteLine("The " + monsterNames[roomNumber - 1] + " has been slain!");

                    break;
                }

                health = CalculatePlayerHealth();

                battle = (monsterHealth > 0 && health > 0);

            } while (battle);


            if (health > 0)//If the player has remaining health, they go to the next room and get a reward. Otherwise game over
            {
                // This is the only place the game moves to the next room, so losing a battle never
                // advances.
                roomNumber++;

                // roomNumber was raised just above, so this runs after winning room 1. weapon
                // becomes 1, the dagger, with 4 damage.
                if (roomNumber == 2)
                {
                    Console.WriteLine("\r\nYou found a dagger!");

                    weapon = roomNumber - 1;


                    Console.WriteLine("This is the weapon: " + weapon);
                }
            }
            else//Game over
            {
                Console.WriteLine("You have failed, you miserable pleb... git gud");

                // Waits for a key so the console does not close before the message is read.
                Console.Read();
            }
        }
        //Calculations based on damage in battle with monster
        /// <summary>
        /// Uses CalculateEnemyHealth() to calculate the remaining monster health based off of 
        /// current weapon stat.
        /// </summary>
        /// <param name="enemyHealth">Uses the health of the monster</param>
        /// <returns>Returns the remaining monster health</returns>
        private static int CalculateEnemyHealth(int enemyHealth)
        {
            // Damage is a flat weapon stat with no randomness, so every fight is decided in
            // advance.
            enemyHealth = enemyHealth - weaponStats[weapon];

            Console.WriteLine("You did " + weaponStats[weapon] + " damage to the " + monsterNames[roomNumber - 1] + " !");

            Console.WriteLine("The enemy health has " + enemyHealth + " health");


            return enemyHealth;

        }

        /// <summary>
        /// Uses CalculatePlayerHealth() to calculate the remaining health of the player
        /// based off of the monster's attack stat
        /// </summary>
        /// <returns>Returns the remaining player health</returns>
        private static int CalculatePlayerHealth()
        {
            health = health - MONSTER_ATTACK;

            Console.WriteLine("The " + monsterNames[roomNumber - 1] + " did " + MONSTER_ATTACK + " damage to you!");

            Console.WriteLine("You have " + health + " health left");


            return health;
        }

        /// <summary>
        /// Uses OpenInventory() to access the player inventory which can be used upon entering a room
        /// </summary>
        /// <returns>Returns the player's input that is the item from the inventory</returns>
        private static string OpenInventory()//This function lets you open inventory so you can use an item
        {
            Console.WriteLine("\r\n");

            // Only the filled part is listed, numbered from 1. The player must still type the item
            // name, not the number.
            for (int i = 0; i < inventorySize; i++)
            {
                Console.WriteLine((i + 1) + " " + itemsInventory[i] + "\r\n");
            }

            Console.WriteLine("Type item you want to use");

            string item = Console.ReadLine();
            // Lowercased so the typed name matches the lowercase names stored in itemList.
            item = item.ToLower();

            // Every slot of the array is searched, not just the first inventorySize. If nothing
            // matches by the last slot, the result is null and the caller treats that as no item
            // chosen.
            for (int i = 0; i < itemsInventory.Length; i++)
            {
                if (item == itemsInventory[i])
                {
                    break;
                }
                else if (i == itemsInventory.Length - 1)
                {

                    item = null;

                    Console.WriteLine("That's not a valid option");
                }
            }

            return item;
        }

        /// <summary>
        /// Uses GameInterface() to provides interface to the gamplay of the RPG.
        /// Provides the menu of options
        /// </summary>
        private static void GameInterface()//This is the main interface of the game
        {
            
            string input = "";


            // Set only when a battle has started, which ends this room's menu.
            bool selected = false;

            // Only one item use is allowed per room. Choosing A a second time starts the fight at
            // once.
            bool hasUsedItem = false;


            //The 10th room is special and cannot be put in the general conditions
            if (roomNumber == TOTAL_NUMBER_OF_ROOMS)
            {
               // Room 10 adds no item and has no menu. It runs its own choice and battle.
               Room10();
            }//The conditions for rooms 1-9
            else
            {

                // The room's item is added before the menu, so it can be used in the same room.
                // Rooms 1 to 9 add at most 9 items, which fits the 10 slots.
                itemsInventory[inventorySize] = itemList[roomNumber - 1];

                inventorySize++;

                Console.WriteLine("\r\n" + stories[roomNumber-1]);

                Console.WriteLine("\r\nYou found a " + itemList[roomNumber-1] + "!");


                do
                {


                    Console.WriteLine("\r\n");

                    Console.WriteLine("Select what to do");

                    Console.WriteLine("\r\n");

                    Console.WriteLine("Open item inventory: A");

                    Console.WriteLine("Fight monster: B");

                    input = Console.ReadLine();

                    input = input.ToUpper();

                    if (input != "A" && input != "B")
                    {
                        Console.WriteLine("That was not an option");

                        // Cleared so the branches below cannot match, and the menu shows again.
                        input = null;
                    }

                   else
                   {
                        if (input == "A")
                        {
                            if (hasUsedItem)
                            {
                                Console.WriteLine("The monster has noticed your presence, prepare for battle!");
                                selected = true;

                                Battle();

                            }
                            else
                            {
                                itemUsed = OpenInventory();

                                // Null means the typed name was not in the inventory. In that case
                                // the item use is not spent and the menu comes back.
                                if (itemUsed != null)
                                {
                                    // RoomChecker reads the static itemUsed, so it has to be
                                    // assigned before this call.
                                    RoomChecker();

                                    hasUsedItem = true;

                                }
                            }
                            
                        }
                        else if (input == "B")
                        {
                            selected = true;

                            Battle();

                        }
                    }

                } while (!selected);

            }


            


        }


        /// <summary>
        /// Uses RoomChecker() to see if the item chosen to be used from inventory is the correct one.

        /// If the item is correct it passes the result of using it to the screen, removes the item from the players inventory and gives the player a weapon.
        /// 
        /// If the item is not correct, it desplays nothing happened.
        /// </summary>
        private static void RoomChecker()
        {
            

            // Rooms 1 and 2 have no slot in itemToBeUsed. Letting them through would index at -2
            // or -1.
            if (roomNumber < 3)//All rooms below room number 3 results in no item being used as there are no items needed to be used
            {
                Console.WriteLine("Nothing happened");
            }
            else
            {
                // Only the single item meant for this room counts. For example, the rope works
                // only in room 7 (slot 4).
                if(itemUsed == itemToBeUsed[roomNumber - 3])
                {
                    //Remove Used item from inventory list
                    for (int i = 0; i < itemsInventory.Length; i++)
                    {
                        // Only the first matching slot is removed. The break below stops a second
                        // copy from being taken too.
                        if (itemsInventory[i] == itemToBeUsed[roomNumber - 3])
                        {
                            itemsInventory[i] = null;

                            //Shifts the remaining items forward to close the gap
                            for (int j = i; j < itemsInventory.Length - 1; j++)
                            {
                                // Each later item moves down one slot, so the filled part stays
                                // packed from index 0 and lines up with inventorySize.
                                itemsInventory[j] = itemsInventory[j + 1];
                            }

                            //Deletes and end of the array and counts down one
                            itemsInventory[inventorySize] = null;

                            // This keeps inventorySize equal to the filled count, so the next
                            // pickup lands right after the last item.
                            inventorySize--;

                            break;
                        }
                    }

                    Console.WriteLine(itemResult[roomNumber - 3]);



                    Console.WriteLine("The item was used!");


                    // The new weapon index matches the room number, not the item. For example,
                    // using the rock in room 3 gives index 2, the spiked club with 6 damage.
                    weapon = roomNumber - 1;
                }
                else
                {
                    Console.WriteLine("Nothing happened");
                }
            }
            
        }

        /// <summary>
        /// Uses Room10() to setup the exit room where the player finds their way out of the dungeon
        /// </summary>
        private static void Room10()
        {
            string pendantChoice = "";

            Console.WriteLine("\r\n" + stories[roomNumber - 1]);

            //Asks whether the player picks up the unique item of room 10
            do
            {
                
                Console.WriteLine("You see a weird pendant on the floor. You feel it call to you, but it has a strange aura. Do you pick it up?" + "\r\nY/N   ?");
                // Lowercased so that "Y" and "N" are accepted too.
                pendantChoice = Console.ReadLine().ToLower();

                //If the player selects the pendent
                if (pendantChoice == "y")
                {
                    Console.WriteLine("You picked up the pendent!");

                    // Written straight into slot 9 rather than at inventorySize, so it does not
                    // change the count. The search below scans all slots and still finds it.
                    itemsInventory[roomNumber-1] = itemList[roomNumber - 1];
                    //This is the summoner item called "mysterious talisman"

                    
                }

                //If the player leaves the pendent
                if (pendantChoice == "n")
                {
                    Console.WriteLine("You did not pick up the pendent!");
                }

                //Any input other than yes or no is rejected
                if(pendantChoice != "n" && pendantChoice != "y")
                {
                    Console.WriteLine("That isn't a valid selection!");
                }

            } while (pendantChoice != "n" && pendantChoice != "y");//Loop for inputting correct selection
           
            //Summoning prompt is trigger in this loop
            for (int i = 0; i < itemsInventory.Length; i++)
            {
                //If the talisman is in the player inventory, the summoning prompt is triggered, and player does not automatically pick up the sword
                if (itemsInventory[i] == "mysterious talisman")//Summons boss monster
                {
                    // The sword is not given here, so the final battle is fought with whatever
                    // weapon is already held.
                    Console.WriteLine("The talisman vibrates. It doesn't let you approach the sword. " +
                        "The golden case fades away. The ultimate anime god of life and death appears.");

                    break;
                }


                //If the talisman is not in the player inventory, the sword is automatically picked up
                else if (i == itemsInventory.Length - 1)//Looks through inventory and if no talisman is found, the player snags the sword
                {
                    // Reached only when the last slot has been checked without finding the
                    // talisman.
                    Console.WriteLine("The sword floats towards you and you grasp it." + "\r\n" + "You received the ultimate sword!");

                    // In room 10 this is index 9, the ultimate sword, with 9001 damage.
                    weapon = roomNumber - 1;
                }
            }

            //Battle with the final monster, with or without the ultimate sword
            Battle();

            // A win in Battle() has already raised roomNumber to 11, which stops the loop in Main
            // after this returns.
            if (health > 0)
            {
                Console.WriteLine("Congratulations! You have freed yourself from the dungeon!!");

                Console.Read();
            }
            
        }
    }

}
