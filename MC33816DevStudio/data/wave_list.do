# Signals shown in the simulator's wave window, one per line.
