/*
 * Three enums of named choices: screen alignments, window navigation actions and slide-in start
 * directions; each one's first member, none, is its default value 0.
 */
using UnityEngine;

public enum Aligments {none, center_center, center_up, center_down, left_center, left_up, left_down, right_center, right_up, right_down, center_x, center_y, left, right, up, down};
public enum Action {none, close, close_GoToNextWindow, close_GoToPreviousWindow, GoToNextWindow, GoToPreviousWindow, GoToWindow, close_GoToWindow, close_MenuManager};
public enum StartAnimation {none, move_from_right, move_from_left, move_from_top, move_from_bottom};
