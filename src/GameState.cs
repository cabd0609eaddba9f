/*
 * Defines the game's phases, from intro through play, pause, death and outro.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public enum GameState { Intro, Playing, Pause, Dead, Outro };
