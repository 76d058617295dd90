/*
 * Runs the car selection screen: selectedCar picks which car model is shown, its price label and
 * whether Buy or Play appears. Coins and ownership live in PlayerPrefs under totalMoney and "car"
 * plus the index. isPro chooses between the carsPro list, cars 0 to 15 with car 0 free, and the
 * cars list, cars 1 to 13 with car 1 free. A pending buyAction is spent only when the selection
 * block runs, which happens once each time checkForOnce is false.
 */
using UnityEngine;

public class PlayerStats : MonoBehaviour {

	/// <summary>
	/// Standard-mode models indexed by selectedCar; entries 0 to 13 are used, so the array needs at
	/// least fourteen.
	/// </summary>
	public GameObject[] cars;
	/// <summary>
	/// Pro-mode models indexed by selectedCar; entries 0 to 15 are used, so the array needs at
	/// least sixteen.
	/// </summary>
	public GameObject[] carsPro;
	public GameObject btnPlay;
	public GameObject btnBuy;
	/// <summary>
	/// Index of the car on show. It is public static, so any script can step it, and Update wraps
	/// it into the current mode's range before using it.
	/// </summary>
	public static int selectedCar;
	/// <summary>
	/// Shows the selected car's price as text; it is emptied for the free car of each mode.
	/// </summary>
	public UILabel lblPrice;
	public UILabel lblCurrentMoney;
	/// <summary>
	/// Hidden together with the price label and bgTime whenever the shown car needs no purchase.
	/// </summary>
	public UISprite sprtCoinPrice;
	public UISprite bgTime;
	/// <summary>
	/// Set true to request a purchase of the shown car. Update clears it after one attempt, whether
	/// or not it succeeds, but only on a pass where checkForOnce is false.
	/// </summary>
	public static bool buyAction;
	/// <summary>
	/// Shown when a purchase is requested with fewer coins than the price; nothing in this class
	/// hides it again.
	/// </summary>
	public GameObject unsificientMenu;
	/// <summary>
	/// Coin balance loaded from PlayerPrefs totalMoney. Each purchase writes it straight back, so
	/// the saved value and the label stay equal.
	/// </summary>
	public static int currentMoney;
	/// <summary>
	/// Assigned only in pro mode. There it is shown for cars 12 to 15 and hidden once the shown car
	/// is owned.
	/// </summary>
	GameObject proIcon;
	/// <summary>
	/// Gate for the selection block in Update. While it is false, one pass runs and then sets it
	/// true; Start resets it.
	/// </summary>
	public static bool checkForOnce;

	// Use this for initialization
	void Start () {

		// Starts at car 1, so the first Update replaces the car 0 shown below with car 1. In
		// standard mode that first pass also marks car1 as owned.
		selectedCar = 1;

		// PlayerPrefs.GetInt returns 0 for a missing key, so a device that never saved isPro runs
		// in standard mode.
		if (PlayerPrefs.GetInt ("isPro") == 1) {
						// Looked up while the icon is still active, because GameObject.Find does
						// not return inactive objects; the kept reference lets it be toggled
						// later.
						proIcon = GameObject.Find ("proIcon");
						proIcon.SetActive (false);
				}
		// A missing totalMoney key reads as 0 coins.
		currentMoney = PlayerPrefs.GetInt ("totalMoney");
		lblCurrentMoney.text = "" + currentMoney;
		checkForOnce = false;
		// Hides every model of the current mode first, so the single SetActive below leaves one
		// car visible.
		MakeAllCarsDisabled ();
		if (PlayerPrefs.GetInt ("isPro") == 1) {

			carsPro [0].SetActive (true);

		} else {

			cars [0].SetActive (true);

		}
	}
	
	// Update is called once per frame
	void Update () {
	
		// Pro mode uses cars 0 to 15.
		if (PlayerPrefs.GetInt ("isPro") == 1) {



						// Wraps both ways: stepping past 15 to 16 gives 0, and stepping below 0 to
						// -1 gives 15.
						if (selectedCar > 15) {
								selectedCar = 0;
						} else {
		
								if (selectedCar < 0) {
										selectedCar = 15;
								}
						}

			// One pass per reset of checkForOnce. The matching branch hides all models, shows one,
			// sets the price text and spends any pending buyAction, and then the flag closes the
			// block. A buyAction raised while the flag is true waits until it is false again.
			if (!checkForOnce) {
							// Pro car 0 has no price and no purchase branch; the bottom of Update
							// always offers Play for index 0.
							if (selectedCar == 0) {
									MakeAllCarsDisabled ();
									carsPro [0].SetActive (true);
									lblPrice.text = "";
					
							} else {
					
									// Pro car 1 costs 5000 and is saved under car1. Every priced
									// branch follows the same rule: with enough coins and the car
									// not yet owned, mark it owned, subtract the price and save
									// the balance; with too few coins, show the insufficient menu;
									// if the car is already owned, nothing changes. For example,
									// 7000 coins buying car 1 leaves 2000.
									if (selectedCar == 1) {
											MakeAllCarsDisabled ();
											carsPro [1].SetActive (true);
											// The label uses a period as the thousands separator,
											// so "5.000" matches the 5000 checked below.
											lblPrice.text = "5.000";
											if (buyAction) {
													if (currentMoney >= 5000 && PlayerPrefs.GetInt ("car1") == 0) {
							
															PlayerPrefs.SetInt ("car1", 1);
															currentMoney -= 5000;
															PlayerPrefs.SetInt ("totalMoney", currentMoney);
															lblCurrentMoney.text = "" + currentMoney;
													} else {
															// An owned car with enough coins reaches neither
															// branch, so the request is dropped.
															if (currentMoney < 5000) {
																	unsificientMenu.SetActive (true);
															}
													}
													// Cleared in every outcome, so one request makes
													// exactly one attempt.
													buyAction = false;
							
											}
									} else {
											// Pro car 2 costs 15000 under car2; 20000 coins buying
											// it leaves 5000.
											if (selectedCar == 2) {
													MakeAllCarsDisabled ();
													carsPro [2].SetActive (true);
													lblPrice.text = "15.000";
													if (buyAction) {
															if (currentMoney >= 15000 && PlayerPrefs.GetInt ("car2") == 0) {
									
																	PlayerPrefs.SetInt ("car2", 1);
																	currentMoney -= 15000;
																	PlayerPrefs.SetInt ("totalMoney", currentMoney);
																	lblCurrentMoney.text = "" + currentMoney;
															} else {
																	if (currentMoney < 15000) {
																			unsificientMenu.SetActive (true);
																	}
															}
															buyAction = false;
									
													}
											} else {
													// Pro car 3 costs 30000 under car3; 45000 coins
													// buying it leaves 15000.
													if (selectedCar == 3) {
															MakeAllCarsDisabled ();
															carsPro [3].SetActive (true);
															lblPrice.text = "30.000";
															if (buyAction) {
																	if (currentMoney >= 30000 && PlayerPrefs.GetInt ("car3") == 0) {
											
																			PlayerPrefs.SetInt ("car3", 1);
																			currentMoney -= 30000;
																			PlayerPrefs.SetInt ("totalMoney", currentMoney);
																			lblCurrentMoney.text = "" + currentMoney;
																	} else {
																			if (currentMoney < 30000) {
																					unsificientMenu.SetActive (true);
																			}
																	}
																	buyAction = false;
											
															}
													} else {
															// Pro car 4 costs 40000 under car4.
															if (selectedCar == 4) {
																	MakeAllCarsDisabled ();
																	carsPro [4].SetActive (true);
																	lblPrice.text = "40.000";
																	if (buyAction) {
																			if (currentMoney >= 40000 && PlayerPrefs.GetInt ("car4") == 0) {
													
																					PlayerPrefs.SetInt ("car4", 1);
																					currentMoney -= 40000;
																					PlayerPrefs.SetInt ("totalMoney", currentMoney);
																					lblCurrentMoney.text = "" + currentMoney;
																			} else {
																					if (currentMoney < 40000) {
																							unsificientMenu.SetActive (true);
																					}
																			}
																			buyAction = false;
													
																	}
															} else {
																	// Pro car 5 costs 50000 under car5.
																	if (selectedCar == 5) {
																			MakeAllCarsDisabled ();
																			carsPro [5].SetActive (true);
																			lblPrice.text = "50.000";
																			if (buyAction) {
																					if (currentMoney >= 50000 && PlayerPrefs.GetInt ("car5") == 0) {
															
																							PlayerPrefs.SetInt ("car5", 1);
																							currentMoney -= 50000;
																							PlayerPrefs.SetInt ("totalMoney", currentMoney);
																							lblCurrentMoney.text = "" + currentMoney;
																					} else {
																							if (currentMoney < 50000) {
																									unsificientMenu.SetActive (true);
																							}
																					}
																					buyAction = false;
															
																			}
																	} else {
																			// Pro car 6 costs 80000 under car6.
																			if (selectedCar == 6) {
																					MakeAllCarsDisabled ();
																					carsPro [6].SetActive (true);
																					lblPrice.text = "80.000";
																					if (buyAction) {
																							if (currentMoney >= 80000 && PlayerPrefs.GetInt ("car6") == 0) {
																		
																									PlayerPrefs.SetInt ("car6", 1);
																									currentMoney -= 80000;
																									PlayerPrefs.SetInt ("totalMoney", currentMoney);
																									lblCurrentMoney.text = "" + currentMoney;
																							} else {
																									if (currentMoney < 80000) {
																											unsificientMenu.SetActive (true);
																									}
																							}
																							buyAction = false;
																	
																					}
																			} else {
																					// Pro car 7 costs 100000 under car7.
																					if (selectedCar == 7) {
																							MakeAllCarsDisabled ();
																							carsPro [7].SetActive (true);
																							lblPrice.text = "100.000";
																							if (buyAction) {
																									if (currentMoney >= 100000 && PlayerPrefs.GetInt ("car7") == 0) {
																				
																											PlayerPrefs.SetInt ("car7", 1);
																											currentMoney -= 100000;
																											PlayerPrefs.SetInt ("totalMoney", currentMoney);
																											lblCurrentMoney.text = "" + currentMoney;
																									} else {
																											if (currentMoney < 100000) {
																													unsificientMenu.SetActive (true);
																											}
																									}
																									buyAction = false;
																		
																							}
																					} else {
																							// Pro car 8 costs 140000 under car8.
																							if (selectedCar == 8) {
																									MakeAllCarsDisabled ();
																									carsPro [8].SetActive (true);
																									lblPrice.text = "140.000";
																									if (buyAction) {
																											if (currentMoney >= 140000 && PlayerPrefs.GetInt ("car8") == 0) {
																						
																													PlayerPrefs.SetInt ("car8", 1);
																													currentMoney -= 140000;
																													PlayerPrefs.SetInt ("totalMoney", currentMoney);
																													lblCurrentMoney.text = "" + currentMoney;
																											} else {
																													if (currentMoney < 140000) {
																															unsificientMenu.SetActive (true);
																													}
																											}
																											buyAction = false;
																			
																									}
																							} else {
																									// Pro car 9 costs 160000 under car9.
																									if (selectedCar == 9) {
																											MakeAllCarsDisabled ();
																											carsPro [9].SetActive (true);
																											lblPrice.text = "160.000";
																											if (buyAction) {
																													if (currentMoney >= 160000 && PlayerPrefs.GetInt ("car9") == 0) {
																								
																															PlayerPrefs.SetInt ("car9", 1);
																															currentMoney -= 160000;
																															PlayerPrefs.SetInt ("totalMoney", currentMoney);
																															lblCurrentMoney.text = "" + currentMoney;
																													} else {
																															if (currentMoney < 160000) {
																																	unsificientMenu.SetActive (true);
																															}
																													}
																													buyAction = false;
																					
																											}
																									} else {
																											// Pro car 10 costs 180000 under car10.
																											if (selectedCar == 10) {
																													MakeAllCarsDisabled ();
																													carsPro [10].SetActive (true);
																													lblPrice.text = "180.000";
																													if (buyAction) {
																															if (currentMoney >= 180000 && PlayerPrefs.GetInt ("car10") == 0) {
																										
																																	PlayerPrefs.SetInt ("car10", 1);
																																	currentMoney -= 180000;
																																	PlayerPrefs.SetInt ("totalMoney", currentMoney);
																																	lblCurrentMoney.text = "" + currentMoney;
																															} else {
																																	if (currentMoney < 180000) {
																																			unsificientMenu.SetActive (true);
																																	}
																															}
																															buyAction = false;
																							
																													}
																											} else {
																													// Pro car 11 costs 200000 under car11, the highest
																													// pro price.
																													if (selectedCar == 11) {
																															MakeAllCarsDisabled ();
																															carsPro [11].SetActive (true);
																															lblPrice.text = "200.000";
																															if (buyAction) {
																																	if (currentMoney >= 200000 && PlayerPrefs.GetInt ("car11") == 0) {
																												
																																			PlayerPrefs.SetInt ("car11", 1);
																																			currentMoney -= 200000;
																																			PlayerPrefs.SetInt ("totalMoney", currentMoney);
																																			lblCurrentMoney.text = "" + currentMoney;
																																	} else {
																																			if (currentMoney < 200000) {
																																					unsificientMenu.SetActive (true);
																																			}
																																	}
																																	buyAction = false;
																									
																															}
																													} else
																													if (selectedCar == 12) {
																															// Cars 12 to 15 show proIcon again after
																															// MakeAllCarsDisabled has hidden it, and the bottom
																															// of Update hides it once the car is owned. Car 12
																															// costs 35000 under car12, so pro prices do not rise
																															// with the index.
																															MakeAllCarsDisabled ();
																															proIcon.SetActive (true);
																															carsPro [12].SetActive (true);
																															lblPrice.text = "35.000";
																															if (buyAction) {
																																	if (currentMoney >= 35000 && PlayerPrefs.GetInt ("car12") == 0) {
																												
																																			PlayerPrefs.SetInt ("car12", 1);
																																			currentMoney -= 35000;
																																			PlayerPrefs.SetInt ("totalMoney", currentMoney);
																																			lblCurrentMoney.text = "" + currentMoney;
																																	} else {
																																			if (currentMoney < 35000) {
																																					unsificientMenu.SetActive (true);
																																			}
																																	}
																																	buyAction = false;
																									
																															}
																													} else
																													if (selectedCar == 13) {
																															// Pro car 13 costs 60000 under car13.
																															MakeAllCarsDisabled ();
																															proIcon.SetActive (true);
																															carsPro [13].SetActive (true);
																															lblPrice.text = "60.000";
																															if (buyAction) {
																																	if (currentMoney >= 60000 && PlayerPrefs.GetInt ("car13") == 0) {
																												
																																			PlayerPrefs.SetInt ("car13", 1);
																																			currentMoney -= 60000;
																																			PlayerPrefs.SetInt ("totalMoney", currentMoney);
																																			lblCurrentMoney.text = "" + currentMoney;
																																	} else {
																																			if (currentMoney < 60000) {
																																					unsificientMenu.SetActive (true);
																																			}
																																	}
																																	buyAction = false;
																									
																															}
																													} else {
																															
																															// Pro car 14 costs 100000 under car14, the same as
																															// pro car 7.
																															if (selectedCar == 14) {
																																	MakeAllCarsDisabled ();
																																	proIcon.SetActive (true);
																																	carsPro [14].SetActive (true);
																																	lblPrice.text = "100.000";
																																	if (buyAction) {
																																			if (currentMoney >= 100000 && PlayerPrefs.GetInt ("car14") == 0) {
																														
																																					PlayerPrefs.SetInt ("car14", 1);
																																					currentMoney -= 100000;
																																					PlayerPrefs.SetInt ("totalMoney", currentMoney);
																																					lblCurrentMoney.text = "" + currentMoney;
																																			} else {
																																					if (currentMoney < 100000) {
																																							unsificientMenu.SetActive (true);
																																					}
																																			}
																																			buyAction = false;
																											
																																	}
																															} else {
																																	// Pro car 15 costs 150000 under car15; 160000 coins
																																	// buying it leaves 10000.
																																	if (selectedCar == 15) {
																																			MakeAllCarsDisabled ();
																																			proIcon.SetActive (true);
																																			carsPro [15].SetActive (true);
																																			lblPrice.text = "150.000";
																																			if (buyAction) {
																																					if (currentMoney >= 150000 && PlayerPrefs.GetInt ("car15") == 0) {
																																
																																							PlayerPrefs.SetInt ("car15", 1);
																																							currentMoney -= 150000;
																																							PlayerPrefs.SetInt ("totalMoney", currentMoney);
																																							lblCurrentMoney.text = "" + currentMoney;
																																					} else {
																																							if (currentMoney < 150000) {
																																									unsificientMenu.SetActive (true);
																																							}
																																					}
																																					buyAction = false;
																													
																																			} 
																																	}
																															}
																													}
																											}
																									}
																							}
																					}
																			}
																	}
															}
													}
											}
									}
							}
						
															

							// Closes the block after this pass, so the model and labels are not
							// rebuilt every frame.
							checkForOnce = true;
						}

		} else {

			// Standard mode uses cars 1 to 13: 14 wraps to 1 and 0 wraps to 13, so stepping never
			// reaches index 0.
			if (selectedCar > 13) {
				selectedCar = 1;
			} else {
				
				if (selectedCar < 1) {
					selectedCar = 13;
				}
			}

			if (!checkForOnce) {
				if (selectedCar == 0) {
					MakeAllCarsDisabled ();
					cars [0].SetActive (true);
					lblPrice.text = "";
					
				} else {
					
					// Car 1 is free in standard mode. Selecting it records car1 as owned without
					// charging, so the bottom of Update shows Play for it.
					if (selectedCar == 1) {
						PlayerPrefs.SetInt("car1",1);
						MakeAllCarsDisabled ();
						cars [1].SetActive (true);
						lblPrice.text = "";
						
					} else {
						
						// Standard car 2 costs 5000 under car2. Standard prices run one index
						// behind the pro list, so pro car 1 and standard car 2 both cost 5000.
						if (selectedCar == 2) {
							MakeAllCarsDisabled ();
							cars [2].SetActive (true);
							lblPrice.text = "5.000";
							if (buyAction) {
								// Both modes read and write the same keys, so an index bought in
								// one mode counts as owned in the other.
								if (currentMoney >= 5000 && PlayerPrefs.GetInt ("car2") == 0) {
									
									PlayerPrefs.SetInt ("car2", 1);
									currentMoney -= 5000;
									PlayerPrefs.SetInt ("totalMoney", currentMoney);
									lblCurrentMoney.text = "" + currentMoney;
								} else {
									if (currentMoney < 5000) {
										unsificientMenu.SetActive (true);
									}
								}
								buyAction = false;
								
							}
						} else {
							// Standard car 3 costs 15000 under car3.
							if (selectedCar == 3) {
								MakeAllCarsDisabled ();
								cars [3].SetActive (true);
								lblPrice.text = "15.000";
								if (buyAction) {
									if (currentMoney >= 15000 && PlayerPrefs.GetInt ("car3") == 0) {
										
										PlayerPrefs.SetInt ("car3", 1);
										currentMoney -= 15000;
										PlayerPrefs.SetInt ("totalMoney", currentMoney);
										lblCurrentMoney.text = "" + currentMoney;
									} else {
										if (currentMoney < 15000) {
											unsificientMenu.SetActive (true);
										}
									}
									buyAction = false;
									
								}
							} else {
								// Standard car 4 costs 30000 under car4.
								if (selectedCar == 4) {
									MakeAllCarsDisabled ();
									cars [4].SetActive (true);
									lblPrice.text = "30.000";
									if (buyAction) {
										if (currentMoney >= 30000 && PlayerPrefs.GetInt ("car4") == 0) {
											
											PlayerPrefs.SetInt ("car4", 1);
											currentMoney -= 30000;
											PlayerPrefs.SetInt ("totalMoney", currentMoney);
											lblCurrentMoney.text = "" + currentMoney;
										} else {
											if (currentMoney < 30000) {
												unsificientMenu.SetActive (true);
											}
										}
										buyAction = false;
										
									}
								} else {
									// Standard car 5 costs 40000 under car5.
									if (selectedCar == 5) {
										MakeAllCarsDisabled ();
										cars [5].SetActive (true);
										lblPrice.text = "40.000";
										if (buyAction) {
											if (currentMoney >= 40000 && PlayerPrefs.GetInt ("car5") == 0) {
												
												PlayerPrefs.SetInt ("car5", 1);
												currentMoney -= 40000;
												PlayerPrefs.SetInt ("totalMoney", currentMoney);
												lblCurrentMoney.text = "" + currentMoney;
											} else {
												if (currentMoney < 40000) {
													unsificientMenu.SetActive (true);
												}
											}
											buyAction = false;
											
										}
									} else {
										// Standard car 6 costs 50000 under car6.
										if (selectedCar == 6) {
											MakeAllCarsDisabled ();
											cars [6].SetActive (true);
											lblPrice.text = "50.000";
											if (buyAction) {
												if (currentMoney >= 50000 && PlayerPrefs.GetInt ("car6") == 0) {
													
													PlayerPrefs.SetInt ("car6", 1);
													currentMoney -= 50000;
													PlayerPrefs.SetInt ("totalMoney", currentMoney);
													lblCurrentMoney.text = "" + currentMoney;
												} else {
													if (currentMoney < 50000) {
														unsificientMenu.SetActive (true);
													}
												}
												buyAction = false;
												
											}
										} else {
											// Standard car 7 costs 80000 under car7.
											if (selectedCar == 7) {
												MakeAllCarsDisabled ();
												cars [7].SetActive (true);
												lblPrice.text = "80.000";
												if (buyAction) {
													if (currentMoney >= 80000 && PlayerPrefs.GetInt ("car7") == 0) {
														
														PlayerPrefs.SetInt ("car7", 1);
														currentMoney -= 80000;
														PlayerPrefs.SetInt ("totalMoney", currentMoney);
														lblCurrentMoney.text = "" + currentMoney;
													} else {
														if (currentMoney < 80000) {
															unsificientMenu.SetActive (true);
														}
													}
													buyAction = false;
													
												}
											} else {
												// Standard car 8 costs 100000 under car8.
												if (selectedCar == 8) {
													MakeAllCarsDisabled ();
													cars [8].SetActive (true);
													lblPrice.text = "100.000";
													if (buyAction) {
														if (currentMoney >= 100000 && PlayerPrefs.GetInt ("car8") == 0) {
															
															PlayerPrefs.SetInt ("car8", 1);
															currentMoney -= 100000;
															PlayerPrefs.SetInt ("totalMoney", currentMoney);
															lblCurrentMoney.text = "" + currentMoney;
														} else {
															if (currentMoney < 100000) {
																unsificientMenu.SetActive (true);
															}
														}
														buyAction = false;
														
													}
												} else {
													// Standard car 9 costs 140000 under car9.
													if (selectedCar == 9) {
														MakeAllCarsDisabled ();
														cars [9].SetActive (true);
														lblPrice.text = "140.000";
														if (buyAction) {
															if (currentMoney >= 140000 && PlayerPrefs.GetInt ("car9") == 0) {
																
																PlayerPrefs.SetInt ("car9", 1);
																currentMoney -= 140000;
																PlayerPrefs.SetInt ("totalMoney", currentMoney);
																lblCurrentMoney.text = "" + currentMoney;
															} else {
																if (currentMoney < 140000) {
																	unsificientMenu.SetActive (true);
																}
															}
															buyAction = false;
															
														}
													} else {
														// Standard car 10 costs 160000 under car10.
														if (selectedCar == 10) {
															MakeAllCarsDisabled ();
															cars [10].SetActive (true);
															lblPrice.text = "160.000";
															if (buyAction) {
																if (currentMoney >= 160000 && PlayerPrefs.GetInt ("car10") == 0) {
																	
																	PlayerPrefs.SetInt ("car10", 1);
																	currentMoney -= 160000;
																	PlayerPrefs.SetInt ("totalMoney", currentMoney);
																	lblCurrentMoney.text = "" + currentMoney;
																} else {
																	if (currentMoney < 160000) {
																		unsificientMenu.SetActive (true);
																	}
																}
																buyAction = false;
																
															}
														} else {
															// Standard car 11 costs 180000 under car11.
															if (selectedCar == 11) {
																MakeAllCarsDisabled ();
																cars [11].SetActive (true);
																lblPrice.text = "180.000";
																if (buyAction) {
																	if (currentMoney >= 180000 && PlayerPrefs.GetInt ("car11") == 0) {
																		
																		PlayerPrefs.SetInt ("car11", 1);
																		currentMoney -= 180000;
																		PlayerPrefs.SetInt ("totalMoney", currentMoney);
																		lblCurrentMoney.text = "" + currentMoney;
																	} else {
																		if (currentMoney < 180000) {
																			unsificientMenu.SetActive (true);
																		}
																	}
																	buyAction = false;
																	
																}
															} else {
																// Standard car 12 costs 200000 under car12.
																if (selectedCar == 12) {
																	MakeAllCarsDisabled ();
																	cars [12].SetActive (true);
																	lblPrice.text = "200.000";
																	if (buyAction) {
																		if (currentMoney >= 200000 && PlayerPrefs.GetInt ("car12") == 0) {
																			
																			PlayerPrefs.SetInt ("car12", 1);
																			currentMoney -= 200000;
																			PlayerPrefs.SetInt ("totalMoney", currentMoney);
																			lblCurrentMoney.text = "" + currentMoney;
																		} else {
																			if (currentMoney < 200000) {
																				unsificientMenu.SetActive (true);
																			}
																		}
																		buyAction = false;
																		
																	}
																} else {
																	// Standard car 13 costs 250000 under car13, the
																	// highest price in either mode; 300000 coins buying
																	// it leaves 50000.
																	if (selectedCar == 13) {
																		MakeAllCarsDisabled ();
																		cars [13].SetActive (true);
																		lblPrice.text = "250.000";
																		if (buyAction) {
																			if (currentMoney >= 250000 && PlayerPrefs.GetInt ("car13") == 0) {
																				
																				PlayerPrefs.SetInt ("car13", 1);
																				currentMoney -= 250000;
																				PlayerPrefs.SetInt ("totalMoney", currentMoney);
																				lblCurrentMoney.text = "" + currentMoney;
																			} else {
																				if (currentMoney < 250000) {
																					unsificientMenu.SetActive (true);
																				}
																			}
																			buyAction = false;
																			
																		} 
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
				
				
				
				
				// Same one-pass gate as in pro mode.
				checkForOnce = true;
			}




		}

		// Runs every frame whatever checkForOnce is, so the Buy and Play buttons switch on the
		// frame after a purchase writes its key.
		if (selectedCar == 0) {

				
				lblPrice.enabled = false;
				sprtCoinPrice.enabled = false;
				bgTime.enabled =false;
				btnBuy.SetActive (false);
				btnPlay.SetActive (true);


				
				
			} else {
				
				// The ownership key is built from the index, so selectedCar 7 reads car7. A
				// missing key reads 0, so a car that has not been bought shows its price and Buy.
				if (PlayerPrefs.GetInt ("car" + selectedCar) == 1) {
						// proIcon is assigned only in pro mode, so it is touched only there.
						if (PlayerPrefs.GetInt ("isPro") == 1) {
								proIcon.SetActive (false);
						}
						// For an owned car, the price label, the coin icon and bgTime are hidden
						// and Play replaces Buy.
						lblPrice.enabled = false;
						sprtCoinPrice.enabled = false;
						bgTime.enabled =false;
						btnBuy.SetActive (false);

						btnPlay.SetActive (true);

				} else {
					
						// For a car that is not owned, the price display and Buy come back and
						// Play is hidden, so the car cannot be started.
						lblPrice.enabled = true;
						sprtCoinPrice.enabled = true;
						bgTime.enabled =true;
						btnBuy.SetActive (true);

						btnPlay.SetActive (false);
				}
				
				
				
				
			}
	



	
	}



	/// <summary>
	/// Hides every model in the current mode's list and, in pro mode, proIcon as well; each caller
	/// then turns on the one car it wants to show.
	/// </summary>
	private void MakeAllCarsDisabled(){


		if (PlayerPrefs.GetInt ("isPro") == 1) {
			proIcon.SetActive (false);
				foreach(GameObject car in carsPro){

					car.SetActive (false);
				}

		} else {

			foreach(GameObject car in cars){
				
				car.SetActive (false);

				}

		}
		
		
	}

}
