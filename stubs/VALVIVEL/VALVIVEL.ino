// Placeholder: stands in for the VALVIVEL controller's firmware sketch, which is not part of this
// repository. PrireVan writes ValvivelConfig.h beside it; the arduino-builder stand-in
// (stubs/arduino-builder) checks that configuration and turns its tables into the program's HEX file.
#include "ValvivelConfig.h"

void setup() {}
void loop() {}
