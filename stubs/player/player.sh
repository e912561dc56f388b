#!/bin/sh
# Stand-in media player; it is not part of AutoFrequency. It appends to the file named by
# AUTOFREQUENCY_PLAYER_LOG (default /tmp/autofrequency-player.log) one line with the arguments it
# was started with, each in brackets, and one line with the display stand-in's current modes
# (its state file, lines joined by "|"), so that a run shows the screen mode while the video played.
log="${AUTOFREQUENCY_PLAYER_LOG:-/tmp/autofrequency-player.log}"
state="${AUTOFREQUENCY_DISPLAY_STATE:-/tmp/autofrequency-display.state}"
{
	printf 'args:'
	for arg in "$@"; do printf ' [%s]' "$arg"; done
	printf '\nmode: %s\n' "$(paste -sd '|' "$state" 2>/dev/null)"
} >> "$log"
